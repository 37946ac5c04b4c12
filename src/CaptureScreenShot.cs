/*
 * Captures the screen into a sprite shown in View, shows View's parent, and writes the capture as
 * a PNG under persistentDataPath. A new capture starts only while View has no sprite, so the
 * sprite must be cleared before the next capture.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.UI;

public class CaptureScreenShot : MonoBehaviour {
    public Image View;
    public Button ButtonTackSceenShot;

    void Start () {
        ButtonTackSceenShot.onClick.AddListener(TakeScreenShoot2);
    }

    void TakeScreenShoot2()
    {
        if (View.sprite == null)
        {
            StartCoroutine(TakeScreenShot());
        }
    }

    IEnumerator TakeScreenShot()
    {
        Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);

        // Wait for the end of the frame  
        yield return new WaitForEndOfFrame();

        // Fill texture with pixels from the screen  
        texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        // Apply uploads the read pixels, so the sprite built from this texture shows them.
        texture.Apply();

        View.transform.parent.gameObject.SetActive(true);

        View.sprite = Sprite.Create(texture, new Rect(0, 0, Screen.width, Screen.height), new Vector2(0.5f, 0.5f));

        // Save texture as png  
        SaveScreenShot("myScreenShot", texture);
    }

    void SaveScreenShot(string nameScreenShot, Texture2D texture)
    {
        byte[] bytes = texture.EncodeToPNG();

        // FileMode.Create overwrites the same file on each capture.
        var file = File.Open(Application.persistentDataPath + "/" + nameScreenShot + ".png", FileMode.Create);
        var binary = new BinaryWriter(file);
        binary.Write(bytes);
        file.Close();
    }
}
