using UnityEngine;

public class replayFacial : MonoBehaviour {
	public AudioClip btnreplay;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		// The click plays on press, before the release loads the scene.
		GetComponent<AudioSource> ().PlayOneShot(btnreplay);
		// The button dims to 60% alpha while held.
		GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,0.6f);
	}
	void OnMouseUp(){
		GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1f);
		Application.LoadLevel ("Facial");
	}
}
