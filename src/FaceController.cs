/*
 * Builds the face-feature pickers, puts a chosen feature on the character and saves it. Awake sets
 * the static Instance and, for six categories, creates one button per list entry under that
 * category's panel, showing the entry's Demo sprite and naming the button by its list position.
 * Click handlers such as EyeClick parse that name and call the matching Set method. That method
 * stores the index in PlayerPrefs, then copies the entry's Img onto the character's renderer.
 * EyeDressup, HairDressup and EyelashDress read these keys back in their Start.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FaceController : MonoBehaviour
{
    /// <summary>
    /// Saved indices are turned back into sprites by the Dressup scripts' own fields, so reordering
    /// a list changes which sprite a later scene restores.
    /// </summary>
    public List<ClassEyes> Eyes;
    public List<ClassEyes> Hairs;
    public List<ClassEyes> Blushs;
    public List<ClassEyes> EyeLashBlushs;
    public List<ClassEyes> EyeShadows;
    public List<ClassEyes> Lips;

    public GameObject EyePrefab;
    public GameObject HairPrefab;
    public GameObject BlushPrefab;
    public GameObject EyeLashBlushPrefab;
    public GameObject EyeShadowPrefab;
    public GameObject LipPrefab;

    public Transform EyePannel;
    public Transform HairPannel;
    public Transform BlushPannel;
    public Transform EyeLashBlushPannel;
    public Transform EyeShadowPanel;
    public Transform LipPanel;

    public static FaceController Instance;

    public SpriteRenderer Eye;
    public SpriteRenderer Hair;
    public SpriteRenderer Blush;
    public SpriteRenderer EyeLashBlush;
    public SpriteRenderer EyeShadow;
    public SpriteRenderer Lip;

    // Use this for initialization
    void Awake()
    {
        Instance = this;
        InitEyes();
        InitHairs();
        InitBlushs();
        InitEyeLashBlushs();
        InitEyeShadows();
        InitLips();

    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void InitEyes()
    {
        int j = 0;
        Vector2 l = new Vector2(1f, 1f);
        for(int i = 0; i<Eyes.Count;i++)
        {
            GameObject go = Instantiate<GameObject>(EyePrefab);
            go.GetComponent<Image>().sprite = Eyes[i].Demo;
            // The handlers convert this name back to the index. For example, the fifth eye button
            // is named "4" and calls SetEye(4).
            go.name = j.ToString();
            // Assigning parent keeps the world transform, so the next line resets x and y scale to
            // 1 inside the panel.
            go.transform.parent = EyePannel;
            go.transform.localScale = l;
            j++;
           
        }
    }
    void InitHairs()
    {
        int j = 0;
        Vector2 l = new Vector2(1f, 1f);
        for (int i = 0; i < Hairs.Count; i++)
        {
            GameObject go = Instantiate<GameObject>(HairPrefab);
            go.GetComponent<Image>().sprite = Hairs[i].Demo;
            go.name = j.ToString();
            go.transform.parent = HairPannel;
            go.transform.localScale = l;
            j++;

        }
    }
    void InitBlushs()
    {
        int j = 0;
        Vector2 l = new Vector2(1f, 1f);
        for (int i = 0; i < Blushs.Count; i++)
        {
            GameObject go = Instantiate<GameObject>(BlushPrefab);
            go.GetComponent<Image>().sprite = Blushs[i].Demo;
            go.name = j.ToString();
            go.transform.parent = BlushPannel;
            go.transform.localScale = l;
            j++;

        }
    }
    void InitEyeLashBlushs()
    {
        int j = 0;
        Vector2 l = new Vector2(1f, 1f);
        for (int i = 0; i < EyeLashBlushs.Count; i++)
        {
            GameObject go = Instantiate<GameObject>(EyeLashBlushPrefab);
            go.GetComponent<Image>().sprite = EyeLashBlushs[i].Demo;
            go.name = j.ToString();
            go.transform.parent = EyeLashBlushPannel;
            go.transform.localScale = l;
            j++;

        }
    }
    void InitEyeShadows()
    {
        int j = 0;
        Vector2 l = new Vector2(1f, 1f);
        for (int i = 0; i < EyeShadows.Count; i++)
        {
            GameObject go = Instantiate<GameObject>(EyeShadowPrefab);
            go.GetComponent<Image>().sprite = EyeShadows[i].Demo;
            go.name = j.ToString();
            go.transform.parent = EyeShadowPanel;
            go.transform.localScale = l;
            j++;

        }
    }
    void InitLips()
    {
        int j = 0;
        Vector2 l = new Vector2(1f, 1f);
        for (int i = 0; i < Lips.Count; i++)
        {
            GameObject go = Instantiate<GameObject>(LipPrefab);
            go.GetComponent<Image>().sprite = Lips[i].Demo;
            go.name = j.ToString();
            go.transform.parent = LipPanel;
            go.transform.localScale = l;
            j++;

        }
    }
    public void SetEye(int index)
    {
        // The key is written before the lookup, so an out-of-range index is still saved even
        // though the list indexer then throws.
        PlayerPrefs.SetInt("Eye", index);

        Eye.sprite = Eyes[index].Img;
    }
    public void SetHair(int index)
    {
        PlayerPrefs.SetInt("Hair", index);

        Hair.sprite = Hairs[index].Img;
    }
    public void SetBlush(int index)
    {
        PlayerPrefs.SetInt("Blush", index);

        Blush.sprite = Blushs[index].Img;
    }
    public void SetEyeLashBlush(int index)
    {
        // The value is saved under "EyeLash", the key EyelashDress reads, not under a key named
        // after this method.
        PlayerPrefs.SetInt("EyeLash", index);
        EyeLashBlush.sprite = EyeLashBlushs[index].Img;
    }
    public void SetEyeShadow(int index)
    {
        PlayerPrefs.SetInt("EyeShadow", index);

        EyeShadow.sprite = EyeShadows[index].Img;
    }
    /// <summary>
    /// Lip, blush and eye shadow are read back by LipDress, BlushDress and eyeshadowDress.
    /// </summary>
    public void SetLip(int index)
    {
        PlayerPrefs.SetInt("Lip", index);
        Lip.sprite = Lips[index].Img;
    }

}

/// <summary>
/// Demo is the picker thumbnail and Img is the sprite put on the character. The class is
/// serializable so the lists can be edited in the Inspector.
/// </summary>
[System.Serializable]
public class ClassEyes
{
    public Sprite Demo;
    public Sprite Img;
}
