/*
 * Forwards a click on a generated eyelash button to FaceController.SetEyeLashBlush, which saves it
 * under "EyeLash", using the button's name as the index.
 */
using UnityEngine;
using UnityEngine.UI;

public class EyeLashBlushClick : MonoBehaviour {

    public AudioClip btneyelash;
    // Use this for initialization
    void Start () {
        GetComponent<Button>().onClick.AddListener(ButtonClick);

    }

    void ButtonClick()
    {
        GetComponent<AudioSource>().PlayOneShot(btneyelash);
        FaceController.Instance.SetEyeLashBlush(System.Convert.ToInt32(name));
    }

}
