/*
 * Forwards a click on a generated eye button to FaceController.SetEye, which both shows and saves
 * the choice, using the button's name as the index.
 */
using UnityEngine;
using UnityEngine.UI;

public class EyeClick : MonoBehaviour {

    public AudioClip btneye;
    // Use this for initialization
    void Start () {

        GetComponent<Button>().onClick.AddListener(ButtonClick);

    }

    void ButtonClick()
    {
        GetComponent<AudioSource>().PlayOneShot(btneye);
        FaceController.Instance.SetEye(System.Convert.ToInt32(name));
    }

}
