using UnityEngine;
using System.Collections.Generic;//khai báo dùng thư viện list
using System.Xml;//using thư viện xml
using System.Xml.Serialization;// de serialize, de tuan tu hoa
using UnityEngine.UI;

/// <summary>
/// Switches the makeup choice panel to lips. After a click, exactly one of the six scroll panels is
/// active.
/// </summary>
public class LipButton : MonoBehaviour {
	
	//while click, object will be play sound "btnlip"
	public AudioClip btnlip;
	public GameObject ScrollEyes;
	public GameObject ScrollHairs;
	public GameObject ScrollBlush;
	public GameObject ScrollEyeLash;
	public GameObject ScrollEyeShadow;
	public GameObject ScrollLip;
	// Use this for initialization
	void Start () {
		// The listener is added once in Start, so this object needs a Button and an AudioSource.
		GetComponent<Button> ().onClick.AddListener (ButtonClick);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	// while click to button, this button will be active Lip and the others 
	//will be deactive
	void ButtonClick()
	{
		GetComponent<AudioSource> ().PlayOneShot (btnlip);
		ScrollEyes.SetActive(false);
		ScrollHairs.SetActive(false);
		ScrollBlush.SetActive(false);
		ScrollEyeLash.SetActive(false);
		ScrollEyeShadow.SetActive(false);
		ScrollLip.SetActive(true);
		
	}
}
