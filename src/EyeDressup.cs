/*
 * Restores the saved eye choice on a character renderer when the scene starts. It reads the "Eye"
 * PlayerPrefs value written by FaceController.SetEye and assigns the matching one of twelve sprite
 * fields: index 0 maps to eye1 and index 11 to eye12.
 */
using UnityEngine;

public class EyeDressup : MonoBehaviour
{

    //Sprite
    public Sprite eye1;
    public Sprite eye2;
    public Sprite eye3;
    public Sprite eye4;
    public Sprite eye5;
    public Sprite eye6;
    public Sprite eye7;
    public Sprite eye8;
    public Sprite eye9;
    public Sprite eye10;
    public Sprite eye11;
    public Sprite eye12;

	// Use this for initialization
	void Start () {
        // GetInt returns 0 for a key that was never set, so a first run shows eye1.
        int index=PlayerPrefs.GetInt("Eye");
        if (index == 0)
        {
            // print writes to the Unity console, and only indices 0 to 3 log anything.
            print("eye1");

            this.gameObject.GetComponent<SpriteRenderer>().sprite = eye1;
        }
        else if(index == 1)
        {
            print("eye2");

            this.gameObject.GetComponent<SpriteRenderer>().sprite = eye2;
        }
        else if(index == 2)
        {
            print("eye3");

            this.gameObject.GetComponent<SpriteRenderer>().sprite = eye3;
        }
        else if (index == 3)
        {
            print("eye4");

            this.gameObject.GetComponent<SpriteRenderer>().sprite = eye4;
        }
        else if (index == 4)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eye5;
        }
        else if (index == 5)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eye6;
        }
        else if (index == 6)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eye7;
        }
        else if (index == 7)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eye8;
        }
        else if (index == 8)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eye9;
        }
        else if (index == 9)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eye10;
        }
        else if (index == 10)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eye11;
        }
        else if (index == 11)
        {
            // An index outside 0 to 11 matches no branch and leaves the renderer's current sprite
            // unchanged.
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eye12;
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
