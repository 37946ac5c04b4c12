// The makeup and outfit lists, tabs and picks, and the makeup kept from scene to scene.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Picking a face thumbnail puts list[i] on the face part and stores i under the row's key. Dressup
/// later reads those keys back into sprites.
/// </summary>
public class MakeupTests
{
    /// <summary>
    /// Columns per row: tab to click, scroll view it should reveal, panel holding the thumbnails,
    /// list name used in sprite names, thumbnail count, object wearing the pick, and PlayerPrefs
    /// key. The EyeLash row is the only one whose part, EyeLashBlush, differs from its key.
    /// </summary>
    static readonly (string tab, string scroll, string panel, string list, int count, string part, string key)[] face =
    {
        ("EyeBoxClick", "ScrollEyes", "EyePannel", "Eyes", 12, "Eye", "Eye"),
        ("CombsClick", "ScrollHairs", "HairPannel", "Hairs", 20, "Hair", "Hair"),
        ("blushButtonClick", "ScrollBlush", "BlushPannel", "Blushs", 11, "Blush", "Blush"),
        ("EyelashClick", "ScrollEyeLash", "EyeLashBlushPannel", "EyeLashBlushs", 11, "EyeLashBlush", "EyeLash"),
        ("EyeShadowButton", "ScrollEyeShadow", "EyeShadowPanel", "EyeShadows", 11, "EyeShadow", "EyeShadow"),
        ("LipButton", "ScrollLip", "LipPanel", "Lips", 13, "Lip", "Lip"),
    };
    static readonly (string tab, string scroll, string panel, string list, string part)[] outfit =
    {
        ("CoatButton", "ScrollCoat", "CoatPannel", "Coats", "Coat"),
        ("PantButton", "ScrollPant", "PantPannel", "Pants", "Pant"),
        ("NecklaceButton", "ScrollNecklace", "NecklacePannel", "Necklaces", "Necklace"),
        ("EarringButton", "ScrollEarring", "EarringPannel", "Earrings", "Earring"),
        ("ShoeButton", "ScrollShoe", "ShoePannel", "Shoes", "Shoe"),
    };

    /// <summary>
    /// Children must be named 0 to count-1 in order, and child i's Image sprite must be
    /// list[i].Demo. For Eyes that runs from Eyes[0].Demo to Eyes[11].Demo.
    /// </summary>
    static void AssertThumbnails(string panel, string list, int count)
    {
        var thumbnails = Game.Get(panel).transform.Cast<Transform>().ToList();
        Assert.Equal(Enumerable.Range(0, count).Select(i => i.ToString()), thumbnails.Select(t => t.name));
        Assert.Equal(Enumerable.Range(0, count).Select(i => list + "[" + i + "].Demo"), thumbnails.Select(t => t.GetComponent<Image>().sprite.name));
    }

    [Fact]
    public void MakeupPanelsHoldTheListsAndEachTabShowsItsOwn()
    {
        Game.Load("Makeup");
        foreach (var f in face)
        {
            AssertThumbnails(f.panel, f.list, f.count);
            Player.Click(f.tab);
            // After each tab click exactly one scroll view is active: the clicked row's own.
            Assert.All(face, g => Assert.Equal(g.scroll == f.scroll, Game.Get(g.scroll).activeSelf));
        }
    }

    [Fact]
    public void ThumbnailPutsItsSpriteOnTheFaceAndStoresTheIndex()
    {
        Game.Load("Makeup");
        foreach (var f in face)
        {
            Player.Click(f.tab);
            // A frame runs after the tab click before the thumbnail named 3 under the panel is
            // clicked.
            Engine.Frame();
            Player.Click(f.panel + "/3");
            Assert.Equal(f.list + "[3]", Game.Sprite(f.part));
            // The key holds the raw thumbnail index 3, not a sprite name.
            Assert.Equal(3, PlayerPrefs.GetInt(f.key));
        }
    }

    [Fact]
    public void DressupRestoresTheStoredMakeup()
    {
        Game.Load("Makeup");
        foreach (var (key, value) in new[] { ("Eye", 3), ("Hair", 5), ("Blush", 2), ("EyeLash", 4), ("EyeShadow", 10), ("Lip", 12) })
            PlayerPrefs.SetInt(key, value);
        // The stored indexes are shown only after the move to Dressup. The 0.07 s wait covers the
        // load.
        Player.Tap("nextDressup");
        Player.Wait(.07f);
        // Index to name as traced: Eye 3 gives eye4, Hair 5 gives hair6, Blush 2 gives blush3,
        // EyeLash 4 gives eyelash5, EyeShadow 10 gives eyeshadow1, Lip 12 gives lip1.
        Assert.Equal(new[] { "eye4", "hair6", "blush3", "eyelash5", "eyeshadow1", "lip1" }, face.Select(f => Game.Sprite(f.part)));
    }

    [Fact]
    public void RestoreMappingsAtTheFirstAndLastIndexAndPastTheEnd()
    {
        // Columns are index 0, last index, and one past the end. Eye and Hair show nothing past
        // the end. The other four show their highest number at both 0 and past the end, and 1 at
        // the last index.
        var expected = new Dictionary<string, string[]>
        {
            ["Eye"] = new[] { "eye1", "eye12", null },
            ["Hair"] = new[] { "hair1", "hair20", null },
            ["Blush"] = new[] { "blush11", "blush1", "blush11" },
            ["EyeLash"] = new[] { "eyelash11", "eyelash1", "eyelash11" },
            ["EyeShadow"] = new[] { "eyeshadow11", "eyeshadow1", "eyeshadow11" },
            ["Lip"] = new[] { "lip13", "lip1", "lip13" },
        };
        // Pass k = 0 stores 0 for every key. Pass k = 1 stores count-1 (Eyes 11). Pass k = 2
        // stores count (Eyes 12).
        for (int k = 0; k < 3; k++)
        {
            // Prefs are cleared and refilled each pass, and keepPrefs stops Load from wiping them
            // again. Dressup therefore sees only these six keys.
            PlayerPrefs.DeleteAll();
            foreach (var f in face) PlayerPrefs.SetInt(f.key, k == 0 ? 0 : f.count - 2 + k);
            Game.Load("Dressup", keepPrefs: true);
            Assert.All(face, f => Assert.Equal(expected[f.key][k], Game.Sprite(f.part)));
        }
    }

    [Fact]
    public void OutfitPanelsHoldTheListsAndEachTabShowsItsOwn()
    {
        Game.Load("Dressup");
        foreach (var o in outfit)
        {
            AssertThumbnails(o.panel, o.list, 4);
            // The tab dims to alpha 0.6 while pressed and returns to exactly 1 on release.
            Game.Get(o.tab).SendMessage("OnMouseDown");
            Assert.Equal(.6f, Game.Alpha(o.tab), 2);
            Game.Get(o.tab).SendMessage("OnMouseUp");
            Assert.Equal(1f, Game.Alpha(o.tab));
            Assert.All(outfit, p => Assert.Equal(p.scroll == o.scroll, Game.Get(p.scroll).activeSelf));
        }
    }

    [Fact]
    public void OutfitThumbnailPutsItsSpriteOnTheDoll()
    {
        Game.Load("Dressup");
        foreach (var o in outfit)
        {
            Player.Tap(o.tab);
            // A frame runs between the tab tap and the click on thumbnail 2.
            Engine.Frame();
            Player.Click(o.panel + "/2");
            Assert.Equal(o.list + "[2]", Game.Sprite(o.part));
        }
    }
}
