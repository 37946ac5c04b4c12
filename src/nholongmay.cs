/*
 * Makes this object follow the pointer while dragged, with both closeEyes objects shown, and on
 * release tweens nhip to a fixed point and hides them. Touching a longmay-tagged trigger
 * deactivates that object and shows the yes sprite; any other collider shows the no sprite.
 */
using UnityEngine;

public class nholongmay : MonoBehaviour {
	public Sprite no;
	public Sprite yes;
	public GameObject nhip;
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
		iTween.MoveTo(nhip, new Vector3 (0.667f, -3.296f, 0), 0.5f);
		closeEyes1.SetActive (false);
		closeEyes2.SetActive (false);
	}
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.gameObject.tag == "longmay") {
			coll.gameObject.SetActive (false);
			gameObject.GetComponent<SpriteRenderer> ().sprite = yes;
		} else {
			gameObject.GetComponent<SpriteRenderer> ().sprite = no;
		}
	}
}
