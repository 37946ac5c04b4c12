/*
 * Works as a press-and-release button on a sprite collider: it dims the sprite on press, and on
 * release plays a click sound, restores full opacity and loads the GamePlay scene.
 */
using UnityEngine;

public class ButtonBack : MonoBehaviour {

    public AudioClip btnset;
    private float timeZoomOut = 3f;
    private float timeZoomIn = 3f;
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
        GetComponent<AudioSource>().PlayOneShot(btnset);
        this.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        Application.LoadLevel("GamePlay");
    }
}
