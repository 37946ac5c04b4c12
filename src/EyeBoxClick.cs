/*
 * Turns a UI button into the eye tab: on click it plays its sound, shows the eye scroll view and
 * hides the hair, blush, eyelash, eye shadow and lip views.
 */
using UnityEngine;
using UnityEngine.UI;

public class EyeBoxClick : MonoBehaviour {

    public AudioClip btneyebox;
    public GameObject ScrollEyes;
    public GameObject ScrollHairs;
    public GameObject ScrollBlush;
    public GameObject ScrollEyeLash;
    public GameObject ScrollEyeShadow;
    public GameObject ScrollLip;
    // Use this for initialization
    void Start () {

        GetComponent<Button>().onClick.AddListener(ButtonClick);
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void ButtonClick()
    {
        GetComponent<AudioSource>().PlayOneShot(btneyebox);
        // After this step only the eye view is active, whichever view was shown before.
        ScrollEyes.SetActive(true);
        ScrollHairs.SetActive(false);
        ScrollBlush.SetActive(false);
        ScrollEyeLash.SetActive(false);
        ScrollEyeShadow.SetActive(false);
        ScrollLip.SetActive(false);
    }

}
