/*
 * Makes this sprite act as the earring tab. Pressing dims it to 60% opacity. Releasing restores
 * it, plays the click sound, shows the earring scroll view and hides the other four.
 */
using UnityEngine;

public class EarringButton : MonoBehaviour {

    public GameObject ScrollEarring;
    public GameObject ScrollNecklace;
    public GameObject ScrollCoat;
    public GameObject ScrollPant;
    public GameObject ScrollShoe;

    public AudioClip btnearring;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.6f);

    }

    /// <summary>
    /// OnMouseUp fires on release even if the pointer has left the collider, so the tab switches
    /// either way.
    /// </summary>
    void OnMouseUp()
    {
        GetComponent<AudioSource>().PlayOneShot(btnearring);
        GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        ScrollEarring.SetActive(true);
        ScrollNecklace.SetActive(false);
        ScrollCoat.SetActive(false);
        ScrollPant.SetActive(false);
        ScrollShoe.SetActive(false);
    }

}
