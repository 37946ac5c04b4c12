using UnityEngine;
using System.Collections.Generic;//khai báo dùng thư viện list
using System.Xml;//using thư viện xml
using System.Xml.Serialization;// de serialize, de tuan tu hoa
using UnityEngine.UI;

/// <summary>
/// Sprite button that leaves only the trousers panel active. The mouse events need a Collider on
/// this object.
/// </summary>
public class PantButton : MonoBehaviour {
	
	//while clicj button pant, this object will be play sound "btnpant"
	public AudioClip btnpant;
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
	
	//while mouse down then object will be semi-transparent
	void OnMouseDown() {
		// Alpha 0.6 marks the pressed state until release.
		GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,.6f);
	}
	// while release mouse, the object color will be normal (alpha =1)
	void OnMouseUp(){
		// Any release after pressing here still plays the sound and switches panels, even off the
		// button.
		GetComponent<AudioSource>().PlayOneShot(btnpant);
		GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,1);
		ScrollEarring.SetActive(false);
		ScrollNecklace.SetActive(false);
		ScrollCoat.SetActive(false);
		ScrollPant.SetActive(true);
		ScrollShoe.SetActive(false);
	}
}
