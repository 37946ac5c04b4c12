/*
 * Forwards a click on a generated earring button to DressController.SetEarring after playing its
 * sound, using the button's numeric name as the item index.
 */
using UnityEngine;
using UnityEngine.UI;

public class EarringClick : MonoBehaviour {

    public AudioClip btnearring;
    // Use this for initialization
    void Start () {

        GetComponent<Button>().onClick.AddListener(ButtonClick);

    }

    void ButtonClick()
    {
        GetComponent<AudioSource>().PlayOneShot(btnearring);
        DressController.Instance.SetEarring(System.Convert.ToInt32(name));
    }

}
