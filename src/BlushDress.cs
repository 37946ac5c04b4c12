/*
 * Shows the blush sprite picked by the saved "Blush" preference once, at scene start, so a choice
 * made in another scene carries into this one. The sprite fields are assigned in the Inspector and
 * reached only through the if-chain in Start.
 */
using UnityEngine;

public class BlushDress : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
        // GetInt returns 0 when the key was never saved, and 0 selects blush11 below.
        int blush = PlayerPrefs.GetInt("Blush");
        // The mapping is shifted: 0 shows blush11, 1 to 9 show blush2 to blush10, and 10 shows
        // blush1.
        if (blush == 0)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = blush11;
        }
        else if (blush == 1)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = blush2;
        }
        else if(blush == 2)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = blush3;
        }
        else if (blush == 3)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = blush4;
        }
        else if (blush == 4)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = blush5;
        }
        else if (blush == 5)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = blush6;
        }
        else if (blush == 6)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = blush7;
        }
        else if (blush == 7)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = blush8;
        }
        else if (blush == 8)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = blush9;
        }
        else if (blush == 9)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = blush10;
        }
        else if (blush == 10)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = blush1;
        }
        else
        {
            // Any value outside 0 to 10, such as -1 or 11, also shows blush11.
            this.gameObject.GetComponent<SpriteRenderer>().sprite = blush11;
        }
	}

    public Sprite blush1;

    public Sprite blush2;
    public Sprite blush3;
    public Sprite blush4;
    public Sprite blush5;
    public Sprite blush6;
    public Sprite blush7;
    public Sprite blush8;
    public Sprite blush9;
    public Sprite blush10;
    public Sprite blush11;

	
	// Update is called once per frame
	void Update () 
    {
	}
}
