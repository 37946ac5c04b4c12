using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine.UI;

public class qc : MonoBehaviour
{
    public string url2 = "http://s3.gamestudio.example/uploads/media/game/icon-ball-crush1.png";
    private int value;
    private SpriteRenderer ImageView;
    private WWW www;

    public SpriteRenderer bg;
    //sting url
    public string url;
    //list Objekt
    public List<string> datum;
    public List<string> description;
    public List<string> photo;
    public List<string> link_store;

    public bool isNetword;

    //time player
    private float nextSecond = 0; //We will use this to keep track of the time remaining 
    private float rateOfTime;

    // Use this for initialization
    void Start()
    {
        ImageView = this.GetComponent<SpriteRenderer>();
        StartCoroutine(getData());

    }

    // Update is called once per frame
    void Update()
    {
        // Runs only after getData read at least one item. rateOfTime comes from the message node in
        // seconds, so a message of 10 starts a new banner load every 10 s.
        if (isNetword && Time.time > nextSecond)
        {
            nextSecond = Time.time + rateOfTime;
            StartCoroutine(Loadfromweb());
        }
    }

    IEnumerator Loadfromweb()
    {

        yield return new WaitForSeconds(1);
        // The integer Range excludes its upper bound. value is kept so OnMouseDown opens the store
        // link of the banner picked last.
        value = UnityEngine.Random.Range(0, link_store.Count);
        www = new WWW(photo[value]);
        yield return www;
        ImageView.sprite = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0.5f, 0.5f));
    }
    // bắt dữ liệu từ api
    IEnumerator getData()
    {
        WWW www = new WWW(url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            print("Error downloading: " + www.error);
        }
        else
        {
            XmlDocument _doc = new XmlDocument();
            _doc.XmlResolver = null;
            _doc.LoadXml(www.text);
            // Expected layout under the last node: child 1 is status, child 2 is message (the
            // rotation interval), and child 3 is the list of items.
            XmlNodeList _doclist = _doc.LastChild.ChildNodes;

            string status = _doclist[1].ChildNodes[0].InnerText;
            print("status " + status);
            PlayerPrefs.SetString("status", status);

            string message = _doclist[2].ChildNodes[0].InnerText;
            PlayerPrefs.SetString("message", message);
            rateOfTime = int.Parse(message);
            print("message " + message);

            XmlNode datanode = _doclist[3];
            for (int i = 0; i < datanode.ChildNodes.Count; i++)
            {
                XmlNodeList fields = datanode.ChildNodes[i].ChildNodes;
                print(fields.Count);
                // For each item, children 0 to 3 by position go to datum, description, photo and
                // link_store, and further children are ignored. The lists are appended to, so
                // entries set in the Inspector stay first.
                for (int j = 0; j < fields.Count; j++)
                {
                    string value = fields[j].InnerText;
                    switch (j)
                    {
                        case 0:
                            datum.Add(value);
                            break;
                        case 1:
                            description.Add(value);
                            break;
                        case 2:
                            photo.Add(value);
                            break;
                        case 3:
                            link_store.Add(value);
                            break;
                    }
                }
            }
            // Set once the items are read: with no items, or a list that fails to parse, no banner
            // loads and a tap opens the fixed store address.
            isNetword = link_store.Count > 0;
            www = new WWW(url2);
            // Update starts the next load one interval after this one, not at once.
            nextSecond = Time.time + rateOfTime;
            if (isNetword) StartCoroutine(Loadfromweb());
        }
    }

    void OnMouseDown()
    {
        // value is 0 until the first banner is picked.
        if (isNetword)
        {
            Application.OpenURL(link_store[value]);
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.blockballrush2015");
        }
    }
}
