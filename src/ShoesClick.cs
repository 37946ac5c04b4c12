using UnityEngine;
using System.Collections.Generic;//khai báo dùng thư viện list
using System.Xml;//using thư viện xml
using System.Xml.Serialization;// de serialize, de tuan tu hoa
using UnityEngine.UI;

/// <summary>
/// Applies the shoe numbered by this object's name via DressController.
/// </summary>
public class ShoesClick : MonoBehaviour {
	
	//while click button shoes, this object will be play sound "btnshoes"
	public AudioClip btnshoes;
	// Use this for initialization
	void Start () {
		GetComponent<Button> ().onClick.AddListener (ButtonClick);
	}
	// while click to this button, this object will be play own sound and the object will be goToAndStop the object that has the same name with this button
	void ButtonClick()
	{
		GetComponent<AudioSource>().PlayOneShot(btnshoes);
		// The object name has to parse as an integer, e.g. "5". Otherwise Convert throws and no
		// shoe is set.
		DressController.Instance.SetShoe(System.Convert.ToInt32(name));
	}
}
