/*
 * Restores the saved eyelash choice on a character renderer at scene start, using the "EyeLash"
 * PlayerPrefs value written by FaceController.SetEyeLashBlush. The index does not follow the
 * sprite numbers: 1 to 9 give eyelash2 to eyelash10, 10 gives eyelash1, and 0 or any other value
 * gives eyelash11.
 */
using UnityEngine;

public class EyelashDress : MonoBehaviour
{

    //Sprite
    public Sprite eyelash1;
    public Sprite eyelash2;
    public Sprite eyelash3;
    public Sprite eyelash4;
    public Sprite eyelash5;
    public Sprite eyelash6;
    public Sprite eyelash7;
    public Sprite eyelash8;
    public Sprite eyelash9;
    public Sprite eyelash10;
    public Sprite eyelash11;

    // Use this for initialization
    void Start () {

        // An unset key reads as 0, so a first run shows eyelash11, the same sprite the fallback
        // branch uses.
        int index = PlayerPrefs.GetInt("EyeLash");
        if (index == 0)
        {
          
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eyelash11;
        }
        else if (index == 1)
        {
          
            // Each index n from 1 to 9 selects eyelash(n+1). For example, a saved 4 shows
            // eyelash5.
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eyelash2;
        }
        else if (index == 2)
        {
         
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eyelash3;
        }
        else if (index == 3)
        {
         
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eyelash4;
        }
        else if (index == 4)
        {
            
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eyelash5;
        }
        else if (index == 5)
        {
           
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eyelash6;
        }
        else if (index == 6)
        {
          
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eyelash7;
        }
        else if (index == 7)
        {
          
            this.gameObject.GetComponent<SpriteRenderer>().sprite = eyelash8;
        }
        else if (index == 8)
        {
         
             this.gameObject.GetComponent<SpriteRenderer>().sprite = eyelash9;
        }
        else if (index == 9)
        {
          
             this.gameObject.GetComponent<SpriteRenderer>().sprite = eyelash10;
        }
        else if (index == 10)
        {
          
             // Index 10 is the only value that reaches eyelash1.
             this.gameObject.GetComponent<SpriteRenderer>().sprite = eyelash1;
        }
        else 
        {
           
             // Unlike EyeDressup and HairDressup, an unknown index still sets a sprite.
             this.gameObject.GetComponent<SpriteRenderer>().sprite = eyelash11;
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
