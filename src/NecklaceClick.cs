using UnityEngine;
using System.Collections.Generic;//khai báo dùng thư viện list
using System.Xml;//using thư viện xml
using System.Xml.Serialization;// de serialize, de tuan tu hoa
using UnityEngine.UI;

/// <summary>
/// Applies the necklace numbered by this object's name through DressController.
/// </summary>
public class NecklaceClick : MonoBehaviour {
	
	//while click, this object will be play sound "btnnecklace"
	public AudioClip btnnecklace;
	// Use this for initialization
	void Start () {
		GetComponent<Button> ().onClick.AddListener (ButtonClick);
	}
	// while click, this button play sound and object will be goToAndStop the object that has the same name with this button
	void ButtonClick()
	{
		GetComponent<AudioSource>().PlayOneShot(btnnecklace);
		// The name must be an integer such as "2". Any other name makes Convert throw before
		// SetNecklace runs.
		DressController.Instance.SetNecklace(System.Convert.ToInt32(name));
	}
}
