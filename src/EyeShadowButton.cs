/*
 * Makes a UI button play a clip when clicked, show the eye shadow scroll panel and hide the five
 * other panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class EyeShadowButton : MonoBehaviour {

	public AudioClip btneyeshadow;
	public GameObject ScrollEyes;
	public GameObject ScrollHairs;
	public GameObject ScrollBlush;
	public GameObject ScrollEyeLash;
	public GameObject ScrollEyeShadow;
	public GameObject ScrollLip;

	void Start () {
		// Start and ButtonClick both need a Button and an AudioSource on this object.
		GetComponent<Button>().onClick.AddListener (ButtonClick);
	}
		
	void Update () {
		
	}

	void ButtonClick() {
		GetComponent<AudioSource> ().PlayOneShot (btneyeshadow);
		ScrollEyes.SetActive (false);
		ScrollHairs.SetActive (false);
		ScrollBlush.SetActive (false);
		ScrollEyeLash.SetActive (false);
		// Only this panel is set active, so one panel shows after each click.
		ScrollEyeShadow.SetActive (true);
		ScrollLip.SetActive (false);
	}
}
