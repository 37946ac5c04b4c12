/*
 * Makes this object follow the pointer at distance 10 from the camera, with both closeEyes objects
 * shown while it is held. On release it tweens xoaquang to a fixed point over 0.5 seconds and
 * hides them. Any quangmat-tagged collider it touches is deactivated.
 */
using UnityEngine;

public class xoaquangmat : MonoBehaviour {
	public GameObject xoaquang;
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
		iTween.MoveTo(xoaquang, new Vector3 (1.626f, -3.29f, 0), 0.5f);
		closeEyes1.SetActive (false);
		closeEyes2.SetActive (false);
	}
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.gameObject.tag == "quangmat") {
			coll.gameObject.SetActive (false);
		}
	}
}
