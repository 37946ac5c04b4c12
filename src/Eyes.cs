using UnityEngine;

public class Eyes : MonoBehaviour
{
    public GameObject eye3;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseUp()
    {
        // eye3 is turned on only when the mouse is released over this object, which needs a
        // collider.
        eye3.SetActive(true);
    }
}
