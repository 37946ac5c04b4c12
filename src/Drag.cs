/*
 * Lets the player drag this object with the mouse while two closed-eye objects are shown. On
 * release it hides them and tweens the shower object back to a fixed point.
 */
using UnityEngine;

public class Drag : MonoBehaviour 
{
    private float distance = 10f;
    public GameObject shower;
    
    public GameObject closeEyes1;
    public GameObject closeEyes2;

    // Use this for initialization
    void Start() 
    {
        
    }

	// Update is called once per frame
	void Update () 
    {
       
	}

    void OnMouseDrag()
    {
        closeEyes1.SetActive(true);
        closeEyes2.SetActive(true);

        // The z of 10 sets how far in front of the main camera the world point lands.
        Vector3 pos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        Vector3 p = Camera.main.ScreenToWorldPoint(pos);
        transform.position = p;
    }

    void OnMouseUp()
    {
        iTween.MoveTo(shower, new Vector3(-1.34f, -3.2f, 0.0f), 0.5f);
        closeEyes1.SetActive(false);
        closeEyes2.SetActive(false);
    }
}
