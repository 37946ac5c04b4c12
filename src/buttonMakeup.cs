using UnityEngine;
using System.Collections;

public class buttonMakeup : MonoBehaviour {
	
	//button makeup play sound "buttonsounds", while door open, there will be audio "opendoor"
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
		StartCoroutine(Makeup());
		
	}
	// while click mouse, the screen will move and the 2 doors will open
	IEnumerator Makeup(){
		// The room slides for 4 seconds. The wait matches it, so the door sound and slide start
		// once the room stops.
		iTween.MoveTo(room,new Vector3(0.75f,8.59f,0),4);
		yield return new WaitForSeconds(4);
		
		GetComponent<AudioSource>().PlayOneShot(opendoor);
		iTween.MoveTo(door1,new Vector3(-1.41f,0.112f,0f),2);
		iTween.MoveTo(door2,new Vector3(2.89f,0.112f,0f) ,2 );
		yield return new WaitForSeconds(1);
		// Loads one second into the 2-second door slide.
		Application.LoadLevel("Makeup");
	}
}
