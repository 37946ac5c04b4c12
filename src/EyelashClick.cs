/*
 * Turns a UI button into the eyelash tab: on click it plays its sound and leaves only the eyelash
 * scroll view active among the six face views.
 */
using UnityEngine;
using UnityEngine.UI;
public class EyelashClick : MonoBehaviour {

    public AudioClip btneyelash;
    public GameObject ScrollEyes;
    public GameObject ScrollHairs;
    public GameObject ScrollBlush;
    public GameObject ScrollEyeLash;
    public GameObject ScrollEyeShadow;
    public GameObject ScrollLip;


    // Use this for initialization
    void Start ()
    {
        // The Button must be on this same GameObject. Otherwise GetComponent returns null and
        // adding the listener throws.
        GetComponent<Button>().onClick.AddListener(ButtonClick);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void ButtonClick()
    {
        GetComponent<AudioSource>().PlayOneShot(btneyelash);
        ScrollEyes.SetActive(false);
        ScrollHairs.SetActive(false);
        ScrollBlush.SetActive(false);
        ScrollEyeLash.SetActive(true);
        ScrollEyeShadow.SetActive(false);
        ScrollLip.SetActive(false);
    }
}
