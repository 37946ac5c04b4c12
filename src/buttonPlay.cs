using UnityEngine;
using System.Collections;

public class buttonPlay : MonoBehaviour {
	
	//button play in menu scene, while click, it will be play sound "buttonMenu" and load the game scene
	public AudioClip buttonMenu;
	float timeZoomOut=3;
	float timeZoomIn=3;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown ()
	{
		//the opacity is changed while clicking on the button
		GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,.6f);
		
		
		
	}
	/// <summary>
	/// Fires on any release that began on this button, even off it, and loads GamePlay once the
	/// click has played.
	/// </summary>
	IEnumerator OnMouseUp(){
		GetComponent<AudioSource>().PlayOneShot(buttonMenu);
		GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,1);
		yield return new WaitForSeconds(buttonMenu.length);
		Application.LoadLevel("GamePlay");
		
	}
	
}
