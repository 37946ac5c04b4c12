using UnityEngine;
using System.Collections;

/// <summary>
/// Only opens the doors. It plays no sound and loads no scene.
/// </summary>
public class buttonSpa : MonoBehaviour {
	// open door spa
	public GameObject door1;
	public GameObject door2;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown () {
				
		StartCoroutine(Spa());
		
	}
	
	// open two doors spa
	IEnumerator Spa(){
		yield return new WaitForSeconds(0);
		// These x values, -1.55 and 2.74, differ from the -1.41 and 2.89 used by the room buttons.
		iTween.MoveTo(door1,new Vector3(-1.55f,0.112f,0f),2);
		iTween.MoveTo(door2,new Vector3(2.74f,0.112f,0f) ,2 );
		
	}
}
