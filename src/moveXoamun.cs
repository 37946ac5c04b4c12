/*
 * Lets this object be dragged with the pointer and shows both closeEyes objects while it is held.
 * On release, xoamun is tweened to a fixed point over 0.5 seconds and both closeEyes objects are
 * hidden.
 */
using UnityEngine;

public class moveXoamun : MonoBehaviour {
	public GameObject xoamun;
	public GameObject closeEyes1;
	public GameObject closeEyes2;
	float distance = 10;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDrag(){
		closeEyes1.SetActive (true);
		closeEyes2.SetActive (true);
		Vector3 mousePos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,distance);
		Vector3 objpos = Camera.main.ScreenToWorldPoint(mousePos);
		transform.position = objpos;
	}
	void OnMouseUp(){
		iTween.MoveTo(xoamun, new Vector3 (-0.316f, -3.297f, 0), 0.5f);
		closeEyes1.SetActive (false);
		closeEyes2.SetActive (false);
	}
}
