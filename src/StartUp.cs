using UnityEngine;

public class StartUp : MonoBehaviour {

    /// <summary>
    /// The key is set before conversion data is requested.
    /// </summary>
    void Start () {

        // วัดผลจำนวน Device 
        AppsFlyer.setAppsFlyerKey("YOUR_APPSFLYER_DEV_KEY_HERE");
        // เปิดใช้
        AppsFlyer.loadConversionData("AppsFlyerTrackerCallbacks", "didReceiveConversionData");
    }
	
	// Update is called once per frame
	void Update () {

	}
}
