/*
 * Downloads an XML document from url at start and copies ten settings from it into static fields
 * and PlayerPrefs. Only the fourth child of the document's last top-level node is read, and its
 * children are taken by position: app name, store, package, store link, AdMob banner and popup
 * ids, GA key, popup time, then the two notification ids. Each field is read in its own try block,
 * so a missing child throws only for that field. "isCheck" is set to 1 once all ten reads are
 * done, and other scripts wait for that before using the settings.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml;

public class api : MonoBehaviour
{
    public string value ;
    private string[] loginData;
    string action;
    string status;
    string message;
    public string url  ;
    public static string appName;
    public static string store;
    public static string package;
    public static string link_store;
    public static string admob_banner;
    public static string admob_popup;
    public static string ga_key;
    public static string time_popup;

    public static string notify_id;
    public static string notify_api;
    // Use this for initialization
    void Start()
    {
        // Cleared before the request, so scripts watching isCheck wait for this run's values and
        // not for ones from an earlier session.
        PlayerPrefs.SetInt("isCheck", 0);
        StartCoroutine(SubmitAPI());
    } 
    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator SubmitAPI()
    {
        WWW www = new WWW(url);
        yield return www;
        // On a network error nothing is stored and isCheck stays 0, so the ad scripts do nothing
        // in this run.
        if (!string.IsNullOrEmpty(www.error))
        {
            print("Error downloading: " + www.error);
        }
        else
        {
            XmlDocument _doc = new XmlDocument();
            // A null resolver keeps the parser from fetching external entities or DTDs that the
            // document refers to.
            _doc.XmlResolver = null;
            // LoadXml throws on malformed text and nothing here catches it, so the coroutine ends
            // and isCheck stays 0.
            _doc.LoadXml(www.text);
            // Children of the document's last top-level node, used by position rather than by
            // name.
            XmlNodeList _doclist = _doc.LastChild.ChildNodes;
            for (int i = 0; i < _doclist.Count; i++)
            {
                XmlNode dataNode = _doclist[i];
                // Only index 3 is handled, so with fewer than four children no setting is read and
                // isCheck stays 0.
                switch (i)
                {
                    case 3:
                        try
                        {

                            appName = dataNode.ChildNodes[0].InnerText;
                            PlayerPrefs.SetString("appName", appName);
                        }
                        catch (Exception ex)
                        {
                            // A missing child gives a null node, whose InnerText throws; the catch
                            // empties only the static field, and any preference saved by an
                            // earlier run keeps its value.
                            print("----" + ex);
                            appName = string.Empty;
                        }

                        try
                        {

                            store = dataNode.ChildNodes[1].InnerText;
                            PlayerPrefs.SetString("store", store);
                        }
                        catch (Exception ex)
                        {
                            print("----" + ex);
                            store = string.Empty;
                        }
                       
                        try
                        {
                            package = dataNode.ChildNodes[2].InnerText;
                            PlayerPrefs.SetString("package", package);
                        }
                        catch (Exception ex)
                        {
                            print("----" + ex);
                            package = string.Empty;
                        }
                        

                        try
                        {

                            link_store = dataNode.ChildNodes[3].InnerText;
                            PlayerPrefs.SetString("link_store", link_store);
                        }
                        catch (Exception ex)
                        {
                            print("----" + ex);
                            link_store = string.Empty;
                        }
                       
                        try
                        {
                            // ManagerAPI reads "admob_banner" and creates a banner only when it is
                            // not empty.
                            admob_banner = dataNode.ChildNodes[4].InnerText;
                            PlayerPrefs.SetString("admob_banner", admob_banner);
                        }
                        catch (Exception ex)
                        {
                            print("----" + ex);
                            admob_banner = string.Empty;
                        }
                       
                        try
                        {

                            // showAdMobFull requests an interstitial with this saved id.
                            admob_popup = dataNode.ChildNodes[5].InnerText;
                            PlayerPrefs.SetString("admob_popup", admob_popup);
                        }
                        catch (Exception ex)
                        {
                            print("----" + ex);
                            admob_popup = string.Empty;
                        }

                        try
                        {

                            // ManagerAPI logs to Google Analytics only when this key is not empty.
                            ga_key = dataNode.ChildNodes[6].InnerText;
                            PlayerPrefs.SetString("ga_key", ga_key);
                        }
                        catch (Exception ex)
                        {
                            print("----" + ex);
                            ga_key = string.Empty;
                        }
                        
                        try
                        {

                            time_popup = dataNode.ChildNodes[7].InnerText;
                            PlayerPrefs.SetString("time_popup", time_popup);
                        }
                        catch (Exception ex)
                        {
                            print("----" + ex);
                            time_popup = string.Empty;
                        }
                        try
                        {

                            // pub reads notify_id and notify_api in its Start and falls back to
                            // placeholder defaults when they were never saved.
                            notify_id = dataNode.ChildNodes[8].InnerText;
                            PlayerPrefs.SetString("notify_id", notify_id);
                        }
                        catch (Exception ex)
                        {
                            print("----" + ex);
                            notify_id = string.Empty;
                        }
                        try
                        {

                            notify_api = dataNode.ChildNodes[9].InnerText;
                            PlayerPrefs.SetString("notify_api", notify_api);
                        }
                        catch (Exception ex)
                        {
                            print("----" + ex);
                            notify_api = string.Empty;
                        }
                        //ตัวแปรเช็ค thông báo
                        PlayerPrefs.SetInt("isCheck", 1);
                        break;

                }

            }
        }
    }
}
