/*
 * Shows an AdMob interstitial at start if one is already loaded. Once "isCheck" turns 1, it
 * requests the next interstitial with the saved popup id whenever none is ready.
 */
using UnityEngine;

public class showAdMobFull : MonoBehaviour {
    bool ischeck;
    // Use this for initialization
    void Start () {
        if (AdMobAndroid.isInterstitalReady())
        {
            AdMobAndroid.displayInterstital();
        }
        // Reset at start, so each scene load makes at most one request after the flag is set.
        ischeck = false;
    }

    // Update is called once per frame
    void Update()
    {
        int isCheck = PlayerPrefs.GetInt("isCheck", 0);
        if (isCheck == 1 && !ischeck)
        {
            
            // An empty popup id only sets the guard, so no request is made.
            if (PlayerPrefs.GetString("admob_popup") == null || PlayerPrefs.GetString("admob_popup") == string.Empty)
            {
                print("Không hiên thị quảng cáo popup");
                ischeck = true;
            }
            else
            {
                if (!AdMobAndroid.isInterstitalReady())
                {
                    AdMobAndroid.requestInterstital(PlayerPrefs.GetString("admob_popup"));
                }
                ischeck = true;
            }


        }
    }
}
