/*
 * Forwards a click on a generated hair button to FaceController.SetHair, which saves and shows it,
 * using the button's numeric name as the index.
 */
using UnityEngine;
using UnityEngine.UI;

public class HairClick : MonoBehaviour {

    public AudioClip btnhair;
    // Use this for initialization
    void Start () {

        GetComponent<Button>().onClick.AddListener(ButtonClick);

    }

    void ButtonClick()
    {
        GetComponent<AudioSource>().PlayOneShot(btnhair);
        FaceController.Instance.SetHair(System.Convert.ToInt32(name));
    }

}
