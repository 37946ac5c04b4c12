using UnityEngine;
using System.Collections;

public class nextMakeup : MonoBehaviour {
	float timeZoomOut=3;
	float timeZoomIn = 3;
	public AudioClip btnset;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		// The button dims to 60% alpha while held.
		GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,0.6f);
	}
	IEnumerator OnMouseUp(){
		// The sound plays on release, and the Makeup scene loads once it has played.
		GetComponent<AudioSource> ().PlayOneShot(btnset);
		GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds(btnset.length);
		Application.LoadLevel ("Makeup");
	}
}
