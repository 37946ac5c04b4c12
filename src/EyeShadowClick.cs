/*
 * Forwards a click on a generated eye shadow button to FaceController.SetEyeShadow after playing
 * its sound, using the button's numeric name as the index.
 */
using UnityEngine;
using UnityEngine.UI;

public class EyeShadowClick : MonoBehaviour {

    public AudioClip btneyeshadow;
    // Use this for initialization
    void Start () {
        GetComponent<Button>().onClick.AddListener(ButtonClick);

    }

    void ButtonClick()
    {
        GetComponent<AudioSource>().PlayOneShot(btneyeshadow);
        FaceController.Instance.SetEyeShadow(System.Convert.ToInt32(name));
    }

}
