/*
 * Restores the saved hairstyle on a character renderer at scene start. It reads the "Hair"
 * PlayerPrefs value stored by FaceController.SetHair and assigns one of twenty sprite fields,
 * where index n selects hair(n+1): 0 gives hair1 and 19 gives hair20. The SpriteRenderer must be
 * on this same GameObject.
 */
using UnityEngine;

public class HairDressup : MonoBehaviour
{

    //Sprite
    public Sprite hair1;
    /// <summary>
    /// A field left unassigned in the Inspector makes its branch set the sprite to null.
    /// </summary>
    public Sprite hair2;
    public Sprite hair3;
    public Sprite hair4;
    public Sprite hair5;
    public Sprite hair6;
    public Sprite hair7;
    public Sprite hair8;
    public Sprite hair9;
    public Sprite hair10;
    public Sprite hair11;
    public Sprite hair12;
    public Sprite hair13;
    public Sprite hair14;
    public Sprite hair15;
    public Sprite hair16;
    public Sprite hair17;
    public Sprite hair18;
    public Sprite hair19;
    public Sprite hair20;

    // Use this for initialization
    void Start () {
        // A missing key reads as 0, so hair1 is shown until a hairstyle has been chosen.
        int index = PlayerPrefs.GetInt("Hair");
        if (index == 0)
        {
          
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair1;
        }
        else if (index == 1)
        {
         
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair2;
        }
        else if (index == 2)
        {
        
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair3;
        }
        else if (index == 3)
        {
        
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair4;
        }
        else if (index == 4)
        {
           
            // For example, a saved 4 lands here and shows hair5.
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair5;
        }
        else if (index == 5)
        {
          
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair6;
        }
        else if (index == 6)
        {
          
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair7;
        }
        else if (index == 7)
        {
          
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair8;
        }
        else if (index == 8)
        {
         
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair9;
        }
        else if (index == 9)
        {
          
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair10;
        }
        else if (index == 10)
        {
          
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair11;
        }
        else if (index == 11)
        {
          
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair12;
        }
        else if (index == 12)
        {
          
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair13;
        }
        else if (index == 13)
        {
          
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair14;
        }
        else if (index == 14)
        {
        
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair15;
        }
        else if (index == 15)
        {
           
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair16;
        }
        else if (index == 16)
        {
         
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair17;
        }
        else if (index == 17)
        {
        
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair18;
        }
        else if (index == 18)
        {
         
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair19;
        }
        else if (index == 19)
        {
          
            // Indices below 0 or above 19 match no branch and leave the renderer's current sprite.
            // If FaceController.Hairs has more than twenty entries, the extra indices can be saved
            // but are not restored here.
            this.gameObject.GetComponent<SpriteRenderer>().sprite = hair20;
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
