// Remote settings, the banner ad and analytics, the full-screen ad, the promotion banner,
// push sign-up and install tracking; each test serves its own documents on 127.0.0.1.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using BigGustave;
using UnityEngine;
using Xunit;

/// <summary>
/// Serve starts a TestServer and points Scenes.Server at it. Answers come from a real HttpClient,
/// so waits use Game.Until, which pumps frames in real time.
/// </summary>
public class OnlineTests
{
    static readonly string[] keys = { "appName", "store", "package", "link_store", "admob_banner", "admob_popup", "ga_key", "time_popup", "notify_id", "notify_api" };

    /// <summary>
    /// Every key tag holds its own name plus "-value", except the two ad ids, which come from the
    /// arguments. Settings("", "") therefore serves empty ad ids.
    /// </summary>
    static string Settings(string banner = "banner-1", string popup = "popup-1") =>
        "<?xml version=\"1.0\"?><response><action>settings</action><status>1</status><message>ok</message><data>"
        + string.Concat(keys.Select(k => "<" + k + ">" + (k == "admob_banner" ? banner : k == "admob_popup" ? popup : k + "-value") + "</" + k + ">"))
        + "</data></response>";

    /// <summary>
    /// With no settings given, settings.xml is not served at all; the first block of the last test
    /// waits for two 404 errors.
    /// </summary>
    static TestServer Serve(string settings = null)
    {
        var server = new TestServer();
        if (settings != null) server.Files["settings.xml"] = Encoding.UTF8.GetBytes(settings);
        Scenes.Server = server.Url;
        // The banner and interstitial are static and shared between tests. Both are reset here: a
        // ready interstitial is used up so each test starts with none.
        AdMobAndroid.banner = null;
        if (AdMobAndroid.isInterstitalReady()) AdMobAndroid.displayInterstital();
        return server;
    }

    [Fact]
    public void SettingsArriveInPlayerPrefsAndStatics()
    {
        using var server = Serve(Settings());
        Game.Load("Menu");
        // isCheck turning 1 marks the settings as applied.
        Game.Until(() => PlayerPrefs.GetInt("isCheck") == 1);
        Assert.All(keys.Skip(6), k => Assert.Equal(k + "-value", PlayerPrefs.GetString(k)));
        Assert.Equal(("banner-1", "popup-1", "appName-value"), (PlayerPrefs.GetString("admob_banner"), PlayerPrefs.GetString("admob_popup"), PlayerPrefs.GetString("appName")));
        Assert.Equal(("notify_api-value", "link_store-value"), (api.notify_api, api.link_store));
    }

    [Fact]
    public void BannerAndAnalyticsFollowTheSettings()
    {
        using var server = Serve(Settings());
        // GoogleAnalytics.instance is shared, so screens left by earlier tests are cleared first.
        GoogleAnalytics.instance.screens.Clear();
        Game.Load("Menu");
        Game.Until(() => AdMobAndroid.banner != null);
        Assert.Equal("banner-1", AdMobAndroid.banner);
        Assert.Equal(new[] { "Start API" }, GoogleAnalytics.instance.screens);
    }

    [Fact]
    public void InterstitialIsRequestedOnceAndShownAtTheNextStart()
    {
        // Used only for the resets in Serve; the server is disposed at once.
        Serve().Dispose();
        PlayerPrefs.DeleteAll();
        // isCheck 1 and a stored popup id make GamePlay act as if settings had already arrived.
        PlayerPrefs.SetInt("isCheck", 1);
        PlayerPrefs.SetString("admob_popup", "popup-1");
        Game.Load("GamePlay", keepPrefs: true);
        Player.Wait(.2f);
        Assert.True(AdMobAndroid.isInterstitalReady());
        // Exactly one request line with the popup id may be printed.
        Assert.Single(Game.Output.ToString().Split('\n'), l => l.Contains("interstitial requested popup-1"));
        // The second load shows the interstitial prepared during the first.
        Game.Load("GamePlay", keepPrefs: true);
        Assert.Contains("ad: interstitial shown popup-1", Game.Output.ToString());
    }

    [Fact]
    public void PromotionBannerShowsDownloadedImagesAndOpensTheirLinks()
    {
        using var server = Serve();
        // The two PNG sizes tell the images apart: a 3x2 texture means item 0, a 4x5 texture means
        // item 1.
        var sizes = new[] { (3, 2), (4, 5) };
        for (int i = 0; i < 2; i++)
            server.Files["p" + i + ".png"] = PngBuilder.Create(sizes[i].Item1, sizes[i].Item2, false).Save();
        server.Files["promotion.xml"] = Encoding.UTF8.GetBytes("<response><action>a</action><status>1</status><message>1</message><data>"
            + string.Concat(Enumerable.Range(0, 2).Select(i => "<item><datum>" + i + "</datum><description>d</description><photo>" + server.Url + "p" + i + ".png</photo><link_store>https://store.example/" + i + "</link_store></item>"))
            + "</data></response>");
        Game.Load("Menu");
        Game.Until(() => Game.Get<SpriteRenderer>("qc").sprite != null);
        var texture = Game.Get<SpriteRenderer>("qc").sprite.texture;
        // The index of the shown size gives which item's link the tap must open.
        int shown = Array.IndexOf(sizes, (texture.width, texture.height));
        Assert.NotEqual(-1, shown);
        Player.Tap("qc");
        Assert.Contains("open: https://store.example/" + shown, Game.Output.ToString());
        // The test waits for at least three .png requests, one more than there are images.
        Game.Until(() => server.Requests.Count(r => r.target.EndsWith(".png")) >= 3);
    }

    [Fact]
    public void PushStartsWithTheStoredIdsAndPostsTheDevice()
    {
        using var server = Serve();
        // HttpClient.DefaultProxy is global. Pointing it at the test server makes it receive
        // requests to the push host. The finally block restores it for later tests.
        var proxy = HttpClient.DefaultProxy;
        HttpClient.DefaultProxy = new WebProxy(server.Url);
        try
        {
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetString("notify_id", "1234");
            PlayerPrefs.SetString("notify_api", "app-5678");
            Game.Load("Menu", keepPrefs: true);
            // appId comes from the notify_api pref and googleProjectNumber from notify_id.
            Assert.Equal(("app-5678", "1234"), (OneSignal.appId, OneSignal.googleProjectNumber));
            Game.Until(() => server.Requests.Any(r => r.target.StartsWith("http://api.gamestudio.example/game/device")));
            // The URL-encoded POST body is split into name and value pairs.
            var form = server.Requests.First(r => r.target.Contains("/game/device")).body.Split('&')
                .ToDictionary(f => f.Split('=')[0], f => WebUtility.UrlDecode(f.Split('=')[1]));
            // The stub's graphicsDeviceID is always 0.
            Assert.Equal("0", form["deviceID"]);
            Assert.Equal(Environment.MachineName, form["deviceName"]);
            Assert.Equal("Desktop", form["deviceType"]);
            Assert.Equal(RuntimeInformation.OSDescription, form["operatingSystem"]);
            // The stub's deviceModel reads the DMI product name file, or falls back to the OS
            // architecture, so it is never empty.
            Assert.False(string.IsNullOrEmpty(form["deviceModel"]));
            Assert.Equal(OneSignal.pushToken, form["token"]);
        }
        finally { HttpClient.DefaultProxy = proxy; }
    }

    [Fact]
    public void TrackingGetsItsKeyAndTheConversionCallback()
    {
        // Both statics are cleared first, so the assert proves the Menu load set them.
        AppsFlyer.key = AppsFlyer.callback = null;
        Game.Load("Menu");
        Assert.Equal(("YOUR_APPSFLYER_DEV_KEY_HERE", "AppsFlyerTrackerCallbacks.didReceiveConversionData"), (AppsFlyer.key, AppsFlyer.callback));
    }

    [Fact]
    public void FailedDownloadEmptyAdIdsAndAShortDocumentLeaveNoAd()
    {
        using (Serve())
        {
            Game.Load("Menu");
            // Splitting on the text gives three parts only when the 404 error was printed twice.
            Game.Until(() => Game.Output.ToString().Split("Error downloading: 404").Length == 3);
            Player.Tap("qc");
            // With nothing downloaded, the qc tap falls back to a fixed store link.
            Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.blockballrush2015", Game.Output.ToString());
            Assert.Equal(0, PlayerPrefs.GetInt("isCheck"));
        }
        using (Serve(Settings("", "")))
        {
            Game.Load("Menu");
            Game.Until(() => PlayerPrefs.GetInt("isCheck") == 1);
            // One more frame after isCheck lets the banner step run and print its message.
            Engine.Frame();
            Assert.Contains("Không hiên thị quảng cáo banner", Game.Output.ToString());
            Game.Load("GamePlay", keepPrefs: true);
            Assert.Contains("Không hiên thị quảng cáo popup", Game.Output.ToString());
            Assert.False(AdMobAndroid.isInterstitalReady());
            Assert.Null(AdMobAndroid.banner);
        }
        // A response with no data element is requested but leaves isCheck at 0, even after 0.5 s.
        using (var server = Serve("<response><action>a</action><status>1</status><message>m</message></response>"))
        {
            Game.Load("Menu");
            Game.Until(() => server.Requests.Any(r => r.target.EndsWith("settings.xml")));
            Player.Wait(.5f);
            Assert.Equal(0, PlayerPrefs.GetInt("isCheck"));
        }
    }
}
