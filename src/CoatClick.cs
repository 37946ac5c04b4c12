/*
 * On a UI button click, plays a sound and selects the coat whose number is this object's name.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoatClick : MonoBehaviour 
{
    public AudioClip btncoat;
	// Use this for initialization
	void Start () 
	{
        this.GetComponent<Button>().onClick.AddListener(ButtonClick); 
	}
	
	void ButtonClick()
	{
        GetComponent<AudioSource>().PlayOneShot(btncoat);
        DressController.Instance.SetCoat(System.Convert.ToInt32(this.name));
	}
}
