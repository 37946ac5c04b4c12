/*
 * Checks every frame until the "isCheck" preference turns 1. It then, one time only, creates an
 * AdMob banner and logs a screen to Google Analytics, each only when its saved key is not empty.
 */
using UnityEngine;

public class ManagerAPI : MonoBehaviour
{

    bool ischeck;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        int isCheck = PlayerPrefs.GetInt("isCheck", 0);
        // The ischeck field stops this from running again while the preference stays at 1.
        if (isCheck == 1 && !ischeck)
        {
            ischeck = true;
            // GetString returns an empty string for a missing key, so the empty-string check is
            // what skips the banner.
            if (PlayerPrefs.GetString("admob_banner") == null || PlayerPrefs.GetString("admob_banner") == string.Empty)
            {
                print("Không hiên thị quảng cáo banner");
            }
            else
            {
                AdMobAndroid.createBanner(PlayerPrefs.GetString("admob_banner"), AdMobAndroidAd.SMART_BANNER, AdMobAdPlacement.BOTTOM);
                print(" Hiên thị quảng cáo banner");
            }
            if (PlayerPrefs.GetString("ga_key") == null || PlayerPrefs.GetString("ga_key") == string.Empty)
            {
                print("Không ga_key");
            }
            else
            {
                GoogleAnalytics.instance.LogScreen("Start API");
                print("ga_key");
            }
        }
    }
}
