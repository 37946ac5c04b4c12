using UnityEngine;

public class buttonHome : MonoBehaviour {
	
	//button Home will be play sound "btnhome"
	public AudioClip btnhome;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown ()
	{
		// The sound starts on press. The Menu scene loads on release, even if the release happens
		// off the button.
		GetComponent<AudioSource> ().PlayOneShot (btnhome);
		//when click, this object will be less alpha
		GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,.6f);
		
		
		
	}
	//while release the mouse, this button color will be normal and the menu scene is loaded
	void OnMouseUp(){
		GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,1);
		Application.LoadLevel ("Menu");

	}
}
