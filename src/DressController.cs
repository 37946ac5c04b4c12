/*
 * Builds the clothing pickers and puts a chosen item on the character. Awake first publishes this
 * component through the static Instance. It then creates, for each of five categories, one button
 * per list entry under that category's panel, showing the entry's Demo sprite and named by its
 * list position. A button's click handler later parses that name and calls the matching Set
 * method, which copies the entry's Img sprite onto the character's renderer. The Set methods here
 * change only the renderer, and nothing is written to PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DressController : MonoBehaviour
{
    /// <summary>
    /// Each list is indexed by the number held in a picker button's name, so reordering entries in
    /// the Inspector changes which item each button applies.
    /// </summary>
    public List<ClassCoats> Coats;
    public List<ClassCoats> Pants;
    public List<ClassCoats> Necklaces;
    public List<ClassCoats> Earrings;
    public List<ClassCoats> Shoes;

    public GameObject CoatPrefab;
    public GameObject PantPrefab;
    public GameObject NecklacePrefab;
    public GameObject EarringPrefab;
    public GameObject ShoePrefab;

    public Transform CoatPannel;
    public Transform PantPannel;
    public Transform NecklacePannel;
    public Transform EarringPannel;
    public Transform ShoePannel;

    /// <summary>
    /// Assigned in Awake. If a scene holds more than one DressController, this refers to the last
    /// one whose Awake ran.
    /// </summary>
    public static DressController Instance;

    public SpriteRenderer Coat;
    public SpriteRenderer Pant;
    public SpriteRenderer Necklace;
    public SpriteRenderer Earring;
    public SpriteRenderer Shoe;

    // Use this for initialization
    void Awake()
    {
        Instance = this;
        InitCoats();
        InitPants();
        InitNecklaces();
        InitEarrings();
        InitShoes();

    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void InitCoats()
    {
        int j = 0;
        Vector2 l = new Vector2(1f, 1f);
        for(int i = 0; i<Coats.Count;i++)
        {
            GameObject go = Instantiate<GameObject>(CoatPrefab);
            go.GetComponent<Image>().sprite = Coats[i].Demo;
            // Click handlers such as EarringClick convert this name back with Convert.ToInt32, so
            // j must match the list position. For example, the third earring is named "2" and
            // calls SetEarring(2). Left with its default clone name, the conversion would throw.
            go.name = j.ToString();
            go.transform.parent = CoatPannel;
            // Assigning parent keeps the world transform, which can leave a compensating scale.
            // This sets x and y back to 1 inside the panel.
            go.transform.localScale = l;
            j++;
           
        }
    }
    void InitPants()
    {
        int j = 0;
        Vector2 l = new Vector2(1f, 1f);
        for (int i = 0; i < Pants.Count; i++)
        {
            GameObject go = Instantiate<GameObject>(PantPrefab);
            go.GetComponent<Image>().sprite = Pants[i].Demo;
            go.name = j.ToString();
            go.transform.parent = PantPannel;
            go.transform.localScale = l;
            j++;

        }
    }
    void InitNecklaces()
    {
        int j = 0;
        Vector2 l = new Vector2(1f, 1f);
        for (int i = 0; i < Necklaces.Count; i++)
        {
            GameObject go = Instantiate<GameObject>(NecklacePrefab);
            go.GetComponent<Image>().sprite = Necklaces[i].Demo;
            go.name = j.ToString();
            go.transform.parent = NecklacePannel;
            go.transform.localScale = l;
            j++;

        }
    }
    void InitEarrings()
    {
        int j = 0;
        Vector2 l = new Vector2(1f, 1f);
        for (int i = 0; i < Earrings.Count; i++)
        {
            GameObject go = Instantiate<GameObject>(EarringPrefab);
            go.GetComponent<Image>().sprite = Earrings[i].Demo;
            go.name = j.ToString();
            go.transform.parent = EarringPannel;
            go.transform.localScale = l;
            j++;

        }
    }
    void InitShoes()
    {
        int j = 0;
        Vector2 l = new Vector2(1f, 1f);
        for (int i = 0; i < Shoes.Count; i++)
        {
            GameObject go = Instantiate<GameObject>(ShoePrefab);
            go.GetComponent<Image>().sprite = Shoes[i].Demo;
            go.name = j.ToString();
            go.transform.parent = ShoePannel;
            go.transform.localScale = l;
            j++;

        }
    }
    /// <summary>
    /// Throws ArgumentOutOfRangeException when index is negative or not below Coats.Count.
    /// </summary>
    public void SetCoat(int index)
    {
        Coat.sprite = Coats[index].Img;
    }
    public void SetPant(int index)
    {
        Pant.sprite = Pants[index].Img;
    }
    public void SetNecklace(int index)
    {
        Necklace.sprite = Necklaces[index].Img;
    }
    public void SetEarring(int index)
    {
        Earring.sprite = Earrings[index].Img;
    }
    public void SetShoe(int index)
    {
        Shoe.sprite = Shoes[index].Img;
    }

}

/// <summary>
/// Demo is shown on the picker button and Img on the character. The class is serializable so the
/// lists can be filled in the Inspector.
/// </summary>
[System.Serializable]
public class ClassCoats
{
    public Sprite Demo;
    public Sprite Img;
}
