using UnityEngine;
using System.Collections.Generic;//khai báo dùng thư viện list
using System.Xml;//using thư viện xml
using System.Xml.Serialization;// de serialize, de tuan tu hoa
using UnityEngine.UI;

/// <summary>
/// Sprite button that leaves only the necklace panel active. It needs a Collider on this object for
/// the mouse events.
/// </summary>
public class NecklaceButton : MonoBehaviour {
	
	//while click to button necklace then this object play sound "btnnecklace"
	public AudioClip btnnecklace;
	//declare all scroll panels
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
	
	//while clicking on the object, the object will be semi-transparent
	void OnMouseDown() {
		// Dims to 60% alpha while held.
		GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,.6f);	
	}
	// while release mouse, the object color will be normal (alpha =1)
	void OnMouseUp(){
		// OnMouseUp fires even when the press is released off the button, so the panel still
		// switches.
		GetComponent<AudioSource>().PlayOneShot(btnnecklace);
		GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,1);
		ScrollEarring.SetActive(false);
		ScrollNecklace.SetActive(true);
		ScrollCoat.SetActive(false);
		ScrollPant.SetActive(false);
		ScrollShoe.SetActive(false);
	}
}
