using UnityEngine;
using System.Collections;

public class buttonFacial : MonoBehaviour {
	
	// button facial play sound and door open sound
	public AudioClip buttonsounds;
	public AudioClip opendoor;
	public GameObject door1;
	public GameObject door2;
	public GameObject room;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown () {
		GetComponent<AudioSource>().PlayOneShot(buttonsounds);
		StartCoroutine(Facial());
		
	}
	// while click to this button, the screen will move and the 2 doors open
	IEnumerator Facial(){
		// Nothing waits here, unlike the other room buttons. The room slide, door sound and door
		// slide all start together.
		iTween.MoveTo(room,new Vector3(0.75f,4.28f,0),4);
		GetComponent<AudioSource>().PlayOneShot(opendoor);
		iTween.MoveTo(door1,new Vector3(-1.41f,0.112f,0f),2);
		iTween.MoveTo(door2,new Vector3(2.89f,0.112f,0f) ,2 );
		yield return new WaitForSeconds(1);
		// Loads one second in, before the 4-second room slide ends.
		Application.LoadLevel("Facial");
	}
}
