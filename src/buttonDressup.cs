using UnityEngine;
using System.Collections;

public class buttonDressup : MonoBehaviour {
	
	// button dressup play sound "buttonsounds" and door open sound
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
		StartCoroutine(Spa());
		
	}
	
	// when click to this button, this screen will move and open 2 doors
	IEnumerator Spa(){
		// The room slides for 4 seconds, and the wait below matches it, so the doors open only
		// after the room arrives.
		iTween.MoveTo(room,new Vector3(0.75f,12.8f,0),4);
		yield return new WaitForSeconds(4);
		
		GetComponent<AudioSource>().PlayOneShot(opendoor);
		iTween.MoveTo(door1,new Vector3(-1.41f,0.112f,0f),2);
		iTween.MoveTo(door2,new Vector3(2.89f,0.112f,0f) ,2 );
		yield return new WaitForSeconds(0.5f);
		// The scene loads half a second into the 2-second door slide.
		Application.LoadLevel("Dressup");
	}
}
