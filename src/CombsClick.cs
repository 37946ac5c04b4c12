/*
 * On a UI button click, plays a sound and shows the hair scroll while hiding the other five face
 * scrolls.
 */
using UnityEngine;
using UnityEngine.UI;

public class CombsClick : MonoBehaviour 
{
    public GameObject ScrollEyes;
    public GameObject ScrollHairs;
    public GameObject ScrollBlush;
    public GameObject ScrollEyeLash;
    public GameObject ScrollEyeShadow;
    public GameObject ScrollLip;
    public AudioClip btncombs;

	// Use this for initialization
	void Start () 
    {
	    this.GetComponent<Button>().onClick.AddListener(ButtonClick);        
	}
	
	// Update is called once per frame
	void Update () 
    {
        
	}

    void ButtonClick()
    {
        GetComponent<AudioSource>().PlayOneShot(btncombs);
        // Each scroll is set one by one, so whichever panel was open before is hidden.
        ScrollEyes.SetActive(false);
        ScrollHairs.SetActive(true);
        ScrollBlush.SetActive(false);
        ScrollEyeLash.SetActive(false);
        ScrollEyeShadow.SetActive(false);
        ScrollLip.SetActive(false);
    }
}
