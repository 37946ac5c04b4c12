using UnityEngine;
using System.Collections.Generic;//khai báo dùng thư viện list
using System.Xml;//using thư viện xml
using System.Xml.Serialization;// de serialize, de tuan tu hoa
using UnityEngine.UI;
/// <summary>
/// UI button that shows the blush panel. After a click, exactly one of the six makeup panels is
/// active.
/// </summary>
public class blushButtonClick : MonoBehaviour {
	
	//while click this button, this object will be play sound "btnblush"
	public AudioClip btnblush;
	//list all scroll panels
	public GameObject ScrollEyes;
	public GameObject ScrollHairs;
	public GameObject ScrollBlush;
	public GameObject ScrollEyeLash;
	public GameObject ScrollEyeShadow;
	public GameObject ScrollLip;
	// Use this for initialization
	void Start () {
		// Needs a Button and an AudioSource on this object. The listener is added once.
		GetComponent<Button> ().onClick.AddListener (ButtonClick);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	// while click this button, object will be play sound "btnblush" and the scrollblush will be active
	void ButtonClick()
	{
		GetComponent<AudioSource> ().PlayOneShot (btnblush);
		ScrollEyes.SetActive(false);
		ScrollHairs.SetActive(false);
		ScrollBlush.SetActive(true);
		ScrollEyeLash.SetActive(false);
		ScrollEyeShadow.SetActive(false);
		ScrollLip.SetActive(false);
		
	}
}
