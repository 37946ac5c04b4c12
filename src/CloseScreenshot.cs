/*
 * Closes the screenshot view when this object's collider is clicked: it turns the ten buttons and
 * the slidebar back on, clears img's sprite and hides OutPutImg.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloseScreenshot : MonoBehaviour
{
    public GameObject OutPutImg;

    public GameObject button1;
    public GameObject button2;
    public GameObject button3;
    public GameObject button4;
    public GameObject button5;
    public GameObject button6;
    public GameObject button7;
    public GameObject button8;
    public GameObject button9;
    public GameObject button10;
    public GameObject slidebar;
    public GameObject img;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        // Every referenced object must be assigned in the Inspector, or SetActive throws.
        button1.SetActive(true);
        button2.SetActive(true);
        button3.SetActive(true);
        button4.SetActive(true);
        button5.SetActive(true);
        button6.SetActive(true);
        button7.SetActive(true);
        button8.SetActive(true);
        button9.SetActive(true);
        button10.SetActive(true);
        slidebar.SetActive(true);
        // CaptureScreenShot starts a capture only while its View has no sprite, so when img is
        // that View, this clear allows the next capture.
        img.GetComponent<Image>().sprite = null;
        OutPutImg.SetActive(false);
    }
}
