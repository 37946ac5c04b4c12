using UnityEngine;

public class replayDressup : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// The button dims to 60% alpha while held, as a press cue.
	/// </summary>
	void OnMouseDown(){
		GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,0.6f);
	}
	void OnMouseUp(){
		// Full alpha is restored before the Dressup scene loads.
		GetComponent<SpriteRenderer> ().color = new Color(1f,1f,1f,1f);
		Application.LoadLevel ("Dressup");
	}
}
