/*
 * Restart button for the Makeup scene. Pressing it plays a sound and dims the sprite to 60% alpha.
 * Releasing it writes fixed values for six PlayerPrefs keys, restores full opacity and reloads
 * Makeup.
 */
using UnityEngine;

public class replayMakeup : MonoBehaviour {
	public AudioClip btnreplay;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		GetComponent<AudioSource> ().PlayOneShot(btnreplay);
		GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,0.6f);
	}
	void OnMouseUp(){
		PlayerPrefs.SetInt("Blush", 11);
		PlayerPrefs.SetInt("EyeLash", 11);
		PlayerPrefs.SetInt("EyeShadow", 11);
		PlayerPrefs.SetInt("Eye", 0);
		PlayerPrefs.SetInt("Hair",0);
		PlayerPrefs.SetInt("Lip",15);
		GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1f);
		Application.LoadLevel ("Makeup");
	}
}
