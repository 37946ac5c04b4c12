using UnityEngine;

public class quitGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			Application.Quit ();
			// These are the same default makeup choices that replayMakeup writes.
			PlayerPrefs.SetInt("Blush", 11);
			PlayerPrefs.SetInt("EyeLash", 11);
			PlayerPrefs.SetInt("EyeShadow", 11);
			PlayerPrefs.SetInt("Eye", 0);
			PlayerPrefs.SetInt("Hair",0);
			PlayerPrefs.SetInt("Lip",15);
		}
	}
}
