using UnityEngine;
using System.Collections;
using System.Collections.Generic;//khai báo dùng thư viện list
using System.Xml;//using thư viện xml
using System.Xml.Serialization;// de serialize, de tuan tu hoa

/// <summary>
/// Welcome screen. The girl slides in over 2 seconds, the speech bubble fades in, and a tap hides
/// the whole screen.
/// </summary>
public class goButton : MonoBehaviour {
	
	//while click this button, this object will be play sound "btngo"
	
	public GameObject girlWelcome;
	public GameObject screenWelcome;
	public GameObject speak;
	public AudioClip btngo;
	// Use this for initialization
	void Start () {
		iTween.MoveTo(girlWelcome,new Vector3(1.04f,-1.3f,0f),2);
		
		StartCoroutine(Speak());
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//while mouse down, play sound and make this button less alpha
	void OnMouseDown(){
		// The sound starts on press. The release deactivates this object, which stops its
		// AudioSource.
		GetComponent<AudioSource>().PlayOneShot(btngo);
		GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,.6f);
		
	}
	void OnMouseUp(){
		GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,1);
		girlWelcome.SetActive(false);
		screenWelcome.SetActive(false);
		speak.SetActive(false);
		// Deactivating this object also stops the Speak coroutine if the tap comes before the fade
		// ends.
		gameObject.SetActive(false);
	}
	// start speaking in first screen
	IEnumerator Speak(){
		// The fade starts at 1.5 s and reaches full alpha at 1.9 s, in steps of 0.2 every 0.1 s.
		yield return new WaitForSeconds (1.5f);
		speak.GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,.2f);
		yield return new WaitForSeconds (.1f);		
		speak.GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,.4f);
		yield return new WaitForSeconds (.1f);		
		speak.GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,.6f);
		yield return new WaitForSeconds (.1f);	
		speak.GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,.8f);
		yield return new WaitForSeconds (.1f);		
		speak.GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f,1f);
		
		
	}
}
