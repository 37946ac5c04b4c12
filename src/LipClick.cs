using UnityEngine;
using System.Collections.Generic;//khai báo dùng thư viện list
using System.Xml;//using thư viện xml
using System.Xml.Serialization;// de serialize, de tuan tu hoa
using UnityEngine.UI;
/// <summary>
/// Applies the lip whose number is this object's name.
/// </summary>
public class LipClick : MonoBehaviour {
	
	//while click, object will be play sound "btnlip"
	public AudioClip btnlip;
	// Use this for initialization
	void Start () {
		GetComponent<Button> ().onClick.AddListener (ButtonClick);
	}
	// while click, this button play sound and object will be goToAndStop the object that has the same name with this button
	void ButtonClick()
	{
		GetComponent<AudioSource> ().PlayOneShot (btnlip);
		// The object name must be a plain integer such as "3". Any other name makes Convert throw,
		// and no lip is set.
		FaceController.Instance.SetLip(System.Convert.ToInt32(name));
	}
	
}
