/*
 * Opens and closes a settings menu of three buttons (home, replay, sound) on each press. The open
 * or closed state lives in the "Setting" preference, not in a field. Start writes 1, so the first
 * press takes the else branch, stores 0 and spreads the buttons out; the next press stores 1 and
 * gathers them back. Colliders are turned off before the buttons stack at one point, and turned
 * back on 0.1 s after they start to spread, so stacked buttons take no clicks.
 */
using UnityEngine;
using System.Collections;

public class ButtonSetting : MonoBehaviour 
{
    public AudioClip btnset;
    public int setting;
    public Sprite settingOn;
    public Sprite settingOff;
    private bool settinged;

    public GameObject buttonHome;
    public GameObject buttonReplay;
    public GameObject buttonSound;
	// Use this for initialization
	void Start () 
    {
        PlayerPrefs.SetInt("Setting", 1);
	}

    void OnMouseDown()
    {
        GetComponent<AudioSource>().PlayOneShot(btnset);
        int setting = PlayerPrefs.GetInt("Setting");
        if (setting == 0)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = settingOn;
            settinged = true;
            gameObject.GetComponent<SpriteRenderer>().sprite = settingOff;
            PlayerPrefs.SetInt("Setting", 1);
            StartCoroutine(MoveButtonOn());
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = settingOff;
            settinged = true;
            gameObject.GetComponent<SpriteRenderer>().sprite = settingOn;
            PlayerPrefs.SetInt("Setting", 0);
            StartCoroutine(MoveButtonOff());
        }
    }

    /// <summary>
    /// All three buttons slide over 0.5 s to one shared point.
    /// </summary>
    IEnumerator MoveButtonOn()
    {
        buttonHome.GetComponent<BoxCollider2D>().enabled = false;
        buttonSound.GetComponent<BoxCollider2D>().enabled = false;
        buttonReplay.GetComponent<BoxCollider2D>().enabled = false;

        yield return new WaitForSeconds(0.1f);

        iTween.MoveTo(buttonHome, new Vector3(-1.66f, 3.01f, 0.0f), 0.5f);
        iTween.MoveTo(buttonReplay, new Vector3(-1.66f, 3.01f, 0.0f), 0.5f);
        iTween.MoveTo(buttonSound, new Vector3(-1.66f, 3.01f, 0.0f), 0.5f);

    }

    /// <summary>
    /// Each button gets its own target, for example replay at y 0.89 and sound at y 1.98, before
    /// its collider is turned back on.
    /// </summary>
    IEnumerator MoveButtonOff()
    {
        iTween.MoveTo(buttonHome, new Vector3(-0.9f, 3.01f, 0.0f), 0.5f);
        iTween.MoveTo(buttonReplay, new Vector3(-1.66f, 0.89f, 0.0f), 0.5f);
        iTween.MoveTo(buttonSound, new Vector3(-1.66f, 1.98f, 0.0f), 0.5f);
     
        yield return new WaitForSeconds(0.1f);
        
        buttonHome.GetComponent<BoxCollider2D>().enabled = true;
        buttonSound.GetComponent<BoxCollider2D>().enabled = true;
        buttonReplay.GetComponent<BoxCollider2D>().enabled = true;
        
    }
}
