/*
 * Starts OneSignal push notifications with the ids saved by api, or placeholder defaults if none
 * were saved. Once OneSignal reports the user id and push token, it posts this device's details
 * and the token as a form. Received notifications go to a handler that does nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class pub : MonoBehaviour
{

    private static string extraMessage;

    private string notify_api ;
    private string notify_id ;

    static OneSignal.IdsAvailable aa;

    private static string strPushToken = string.Empty;

    void Start()
    {
        // Read only in Start, so values that api saves after this Start has run take effect only
        // on a later start.
        notify_id = PlayerPrefs.GetString("notify_id", "YOUR_GOOGLE_PROJECT_NUMBER");
        notify_api =PlayerPrefs.GetString("notify_api", "YOUR_ONESIGNAL_APP_ID");
        print("notify_api : " + notify_api);
        print("notify_id : " + notify_id);
        OneSignal.Init(notify_api, notify_id, HandleNotification);
        OneSignal.GetIdsAvailable((userId, pushToken) =>
        {
            extraMessage = "UserID:\n" + userId + "\n\nPushToken:\n" + pushToken;
            strPushToken = pushToken;
            // Started once the ids have arrived, so the device is posted with its push token. The
            // response is ignored.
            StartCoroutine(SubmitDevices());
        });
    }

    private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
    {
    }
    IEnumerator SubmitDevices()
    {
        WWWForm form = new WWWForm();
        // The deviceID field holds the graphics device id from SystemInfo.
        form.AddField("deviceID", SystemInfo.graphicsDeviceID);
        form.AddField("deviceModel", SystemInfo.deviceModel);
        form.AddField("deviceName", SystemInfo.deviceName);
        form.AddField("deviceType", SystemInfo.deviceType.ToString());
        form.AddField("operatingSystem", SystemInfo.operatingSystem);
        form.AddField("token", strPushToken);

        string url = "http://api.gamestudio.example/game/device?game_id=1";
        WWW www = new WWW(url, form);
        yield return www;
    }
}
