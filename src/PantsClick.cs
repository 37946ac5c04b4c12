using UnityEngine;
using System.Collections.Generic;//khai báo dùng thư viện list
using System.Xml;//using thư viện xml
using System.Xml.Serialization;// de serialize, de tuan tu hoa
using UnityEngine.UI;
/// <summary>
/// Applies the trousers numbered by this object's name.
/// </summary>
public class PantsClick : MonoBehaviour {
	
	//while click this, this button play sound "btnpant"
	public AudioClip btnpant;

	// Use this for initialization
	void Start () {
		GetComponent<Button> ().onClick.AddListener (ButtonClick);
	}
	// while click mouse, this image will play own sound and the object will be goToAndStop the object that has the same name with this button
	void ButtonClick()
	{
		GetComponent<AudioSource> ().PlayOneShot (btnpant);
		// A name that is not an integer, such as "pant2", makes Convert throw before SetPant runs.
		DressController.Instance.SetPant(System.Convert.ToInt32(name));
	}
}
