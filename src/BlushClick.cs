/*
 * On a UI button click, plays a sound and applies the blush whose number is this object's name.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlushClick : MonoBehaviour 
{
    public AudioClip btnblush;
	// Use this for initialization
	void Start () 
	{
	    this.GetComponent<Button>().onClick.AddListener(ButtonClick); 
	}
	
	void ButtonClick()
	{
        GetComponent<AudioSource>().PlayOneShot(btnblush);
	    // Convert.ToInt32 throws if the object's name is not an integer string.
	    FaceController.Instance.SetBlush(System.Convert.ToInt32(this.name));
	}
}
