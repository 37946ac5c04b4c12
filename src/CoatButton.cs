/*
 * Switches the item panel to coats: it dims this sprite on press, and on release plays a sound,
 * restores opacity and leaves only the coat scroll active among the five.
 */
using UnityEngine;

public class CoatButton : MonoBehaviour {

    public AudioClip btncoat;

    public GameObject ScrollEarring;
    public GameObject ScrollNecklace;
    public GameObject ScrollCoat;
    public GameObject ScrollPant;
    public GameObject ScrollShoe;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        this.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.6f);
    }
    void OnMouseUp()
    {
        GetComponent<AudioSource>().PlayOneShot(btncoat);
        this.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);

        // Each scroll is set one by one, so whichever panel was open before is hidden.
        ScrollEarring.SetActive(false);
        ScrollNecklace.SetActive(false);
        ScrollCoat.SetActive(true);
        ScrollPant.SetActive(false);
        ScrollShoe.SetActive(false);
    }
}
