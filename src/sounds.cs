/*
 * Toggles global audio through a Mute flag kept in PlayerPrefs, where 0 means sound on. Start
 * applies the stored flag to AudioListener.volume and the sprite. Each press flips the volume, the
 * sprite and the stored flag, and release restores full opacity.
 */
using UnityEngine;

public class sounds : MonoBehaviour {
	public int mute;
	public Sprite muteOn;
	public Sprite muteOff;
	bool muted;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a missing key, so a first run starts with sound on.
		int soundMute = PlayerPrefs.GetInt ("Mute");
		if (soundMute == 0) {
			AudioListener.volume = 1;
			gameObject.GetComponent<SpriteRenderer> ().sprite = muteOn;
		} else {
			AudioListener.volume = 0;
			gameObject.GetComponent<SpriteRenderer> ().sprite = muteOff;
		}
	}
	void OnMouseDown(){
		GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,0.6f);
		int soundMute = PlayerPrefs.GetInt ("Mute");
		if (soundMute == 0) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = muteOn;
			AudioListener.volume = 0;
			muted = false;
			gameObject.GetComponent<SpriteRenderer> ().sprite = muteOff;
			PlayerPrefs.SetInt ("Mute", 1);
		} else {
			gameObject.GetComponent<SpriteRenderer> ().sprite = muteOff;
			AudioListener.volume = 1;
			muted = true;
			gameObject.GetComponent<SpriteRenderer> ().sprite = muteOn;
			PlayerPrefs.SetInt ("Mute", 0);
		}
	}
	void OnMouseUp(){
		GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1f);
	}
}
