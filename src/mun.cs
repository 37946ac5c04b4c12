using UnityEngine;

public class mun : MonoBehaviour {
	public Sprite oldmun;
	public Sprite newmun;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// A tool tagged "trimun" swaps in the treated sprite.
	/// </summary>
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.gameObject.tag == "trimun") {
			gameObject.GetComponent<SpriteRenderer> ().sprite = newmun;
		}
		if (coll.gameObject.tag == "xoamun") {
			// The spot is removed only after it has been treated first.
			if(gameObject.GetComponent<SpriteRenderer>().sprite == newmun){
				gameObject.SetActive (false);
			}
		}
	}
}
