// Stand-ins for the plug-ins that the engine's project held beside the scripts: iTween (a real move
// over frames), and plain stand-ins for the ad service (AdMobAndroid), analytics (GoogleAnalytics),
// install tracking (AppsFlyer) and push (OneSignal), which record what they are asked and print it.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Moves an object to a point over time; a new move on the same object replaces the running one.</summary>
public class iTween : MonoBehaviour
{
    Vector3 from, to;
    float start, time;

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        var tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween.from = target.transform.position;
        tween.to = position;
        tween.start = Time.time;
        tween.time = time;
    }

    void Update()
    {
        float t = System.Math.Min(1, (Time.time - start) / time);
        transform.position = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
        if (t >= 1) gameObject.components.Remove(this);
    }
}

public enum AdMobAndroidAd { SMART_BANNER }

public enum AdMobAdPlacement { BOTTOM }

public static class AdMobAndroid
{
    public static string banner;
    static string interstitial;

    public static void createBanner(string id, AdMobAndroidAd type, AdMobAdPlacement placement)
    {
        banner = id;
        Engine.Log("ad: banner " + id + " " + type + " " + placement);
    }

    public static void requestInterstital(string id)
    {
        interstitial = id;
        Engine.Log("ad: interstitial requested " + id);
    }

    public static bool isInterstitalReady() => interstitial != null;

    public static void displayInterstital()
    {
        Engine.Log("ad: interstitial shown " + interstitial);
        interstitial = null;
    }
}

public class GoogleAnalytics
{
    public static readonly GoogleAnalytics instance = new GoogleAnalytics();
    public readonly List<string> screens = new List<string>();

    public void LogScreen(string name)
    {
        screens.Add(name);
        Engine.Log("analytics: screen " + name);
    }
}

public static class AppsFlyer
{
    public static string key, callback;

    public static void setAppsFlyerKey(string devKey)
    {
        key = devKey;
        Engine.Log("tracking: key " + devKey);
    }

    public static void loadConversionData(string objectName, string method)
    {
        callback = objectName + "." + method;
        Engine.Log("tracking: conversion data to " + callback);
    }
}

/// <summary>No push server here: Init makes this device's user id and push token itself, and they are handed over at once.</summary>
public static class OneSignal
{
    public delegate void IdsAvailable(string userId, string pushToken);
    public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

    public static string appId, googleProjectNumber, userId, pushToken;
    static NotificationReceived notificationReceived;

    public static void Init(string id, string projectNumber, NotificationReceived received)
    {
        appId = id; googleProjectNumber = projectNumber; notificationReceived = received;
        userId = System.Guid.NewGuid().ToString(); pushToken = System.Guid.NewGuid().ToString("N");
        Engine.Log("push: started with app id " + id + ", project number " + projectNumber);
    }

    public static void GetIdsAvailable(IdsAvailable callback) { callback(userId, pushToken); }
}
