using UnityEngine;
using System.Collections.Generic;//khai báo dùng thư viện list
using System.Xml;//using thư viện xml
using System.Xml.Serialization;// de serialize, de tuan tu hoa
using UnityEngine.UI;

/// <summary>
/// Sprite button that shows only the shoe panel of the five. It needs a Collider for the mouse
/// events.
/// </summary>
public class ShoeButton : MonoBehaviour {
	
	//while click this, object will be play sound "btnshoe"
	public AudioClip btnshoe;
	//list all scroll panels
	public GameObject ScrollEarring;
	public GameObject ScrollNecklace;
	public GameObject ScrollCoat;
	public GameObject ScrollPant;
	public GameObject ScrollShoe;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	// while mouse down then this object will be semi-transparent
	void OnMouseDown() {
		// The pressed state is 60% alpha, and release restores full alpha.
		GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,.6f);	
	}
	// while release mouse, the object color will be normal (alpha =1)
	void OnMouseUp(){
		// Runs on any release that began on this button, even one outside its bounds.
		GetComponent<AudioSource>().PlayOneShot(btnshoe);
		GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,1);
		ScrollEarring.SetActive(false);
		ScrollNecklace.SetActive(false);
		ScrollCoat.SetActive(false);
		ScrollPant.SetActive(false);
		ScrollShoe.SetActive(true);
	}
}
