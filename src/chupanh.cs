/*
 * Captures the screen when this object is clicked, shows the capture in the View image and writes
 * it as a PNG file. A click plays the btnScreen sound and calls TakeScreenShoot2, which starts the
 * capture coroutine only while View has no sprite. The coroutine hides the ten buttons and the
 * slidebar, grabs the frame, activates View's parent, assigns the sprite and saves the texture.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;

public class chupanh : MonoBehaviour {
	public AudioClip btnScreen;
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
	public Image View;
	// Use this for initialization
	void Start () {
		
	}
	void TakeScreenShoot2(){
		// The capture sets View.sprite, so after the first capture later clicks only play the
		// sound.
		if (View.sprite == null) {
			StartCoroutine (TakeScreenShot ());
		} else {
			return;
		}
	}
	IEnumerator TakeScreenShot(){
		print ("3333");
		button1.SetActive (false);
		button2.SetActive (false);
		button3.SetActive (false);
		button4.SetActive (false);
		button5.SetActive (false);
		button6.SetActive (false);
		button7.SetActive (false);
		button8.SetActive (false);
		button9.SetActive (false);
		button10.SetActive (false);
		slidebar.SetActive (false);
		Texture2D texture = new Texture2D(Screen.width,Screen.height,TextureFormat.RGB24, false);
		// The read waits for the end of the frame so the pixels come from a fully rendered frame
		// drawn without the hidden objects.
		yield return new WaitForEndOfFrame();
		texture.ReadPixels(new Rect(0,0, Screen.width, Screen.height), 0, 0);
		texture.Apply();
		View.transform.parent.gameObject.SetActive (true);
		View.sprite = Sprite.Create (texture, new Rect (0, 0, Screen.width, Screen.height), new Vector2 (0.5f, 0.5f));
		SaveScreenShot("myScreenShot", texture);
	}
	void SaveScreenShot(string nameScreenShot, Texture2D texture)
	     {
	     byte[] bytes = texture.EncodeToPNG();
		// The fixed name means each capture overwrites the previous file under
		// Application.persistentDataPath.
		FileStream file = File.Open(Application.persistentDataPath + "/" + nameScreenShot + ".png", FileMode.Create);
		BinaryWriter binary = new BinaryWriter(file);
		binary.Write(bytes);
		file.Close();
	     }
	void OnMouseDown(){
		GetComponent<AudioSource> ().PlayOneShot(btnScreen);
		TakeScreenShoot2 ();
	}
}
