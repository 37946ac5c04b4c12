// The facial tools, pimples, dark circles, eyebrow hairs and the eyes.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test reloads Facial with cleared prefs. Every tool drop below goes through Player.Drag or
/// Player.Tap; only the theory sends the mouse messages itself.
/// </summary>
public class FacialTests
{
    [Theory]
    [InlineData("shower", -1.34f, -3.2f)]
    [InlineData("xoamun", -0.316f, -3.297f)]
    [InlineData("nhip", 0.667f, -3.296f)]
    [InlineData("xoaquang", 1.626f, -3.29f)]
    public void DraggedToolFollowsThePointerClosesTheEyesAndSlidesBack(string tool, float x, float y)
    {
        // The same load serves all four InlineData rows; each row gives a tool and the resting x
        // and y it returns to after release.
        Game.Load("Facial");
        var go = Game.Get(tool);
        Input.mousePosition = new Vector3(240, 560, 0);
        go.SendMessage("OnMouseDrag");
        Game.Near(new Vector3(0, 2, 0), go.transform.position);
        Assert.True(Game.Get("closeEyes1").activeSelf && Game.Get("closeEyes2").activeSelf);
        // One frame runs while the tool is still held, before OnMouseUp is sent.
        Engine.Frame();
        go.SendMessage("OnMouseUp");
        Assert.False(Game.Get("closeEyes1").activeSelf || Game.Get("closeEyes2").activeSelf);
        // The y check takes two decimals. After 0.4 s the tool must still be away from its rest y.
        // By 0.55 s (0.4 + 0.15) it must be back at x,y, so the slide home ends between those two
        // times.
        Player.Wait(.4f);
        Assert.NotEqual(y, go.transform.position.y, 2);
        Player.Wait(.15f);
        Game.Near(new Vector3(x, y, 0), go.transform.position);
    }

    [Fact]
    public void PimpleIsRemovedOnlyAfterItWasTreated()
    {
        Game.Load("Facial");
        // The first xoamun drag only swaps mun1 to oldmun and does not hide it.
        Player.Drag("xoamun", "mun1");
        Assert.Equal("oldmun", Game.Sprite("mun1"));
        // The shower changes mun1 to newmun and leaves it showing.
        Player.Drag("shower", "mun1");
        Assert.Equal("newmun", Game.Sprite("mun1"));
        Assert.True(Game.Get("mun1").activeSelf);
        // The 0.6 s pause comes before the second xoamun drag. Only that second drag hides mun1.
        Player.Wait(.6f);
        Player.Drag("xoamun", "mun1");
        Assert.False(Game.Get("mun1").activeSelf);
        // mun2 was never dragged onto and shows oldmun.
        Assert.Equal("oldmun", Game.Sprite("mun2"));
    }

    [Fact]
    public void DarkCircleToolHidesASpot()
    {
        Game.Load("Facial");
        // Only the spot it was dropped on hides; quangmat2 stays active.
        Player.Drag("xoaquang", "quangmat1");
        Assert.False(Game.Get("quangmat1").activeSelf);
        Assert.True(Game.Get("quangmat2").activeSelf);
    }

    [Fact]
    public void TweezersPluckAHairAndShowNoOnAnythingElse()
    {
        Game.Load("Facial");
        Player.Drag("nhip", "longmay1");
        // longmay1 is checked only after 0.6 s, so its hiding may come late.
        Player.Wait(.6f);
        Assert.False(Game.Get("longmay1").activeSelf);
        Assert.Equal("yes", Game.Sprite("nhip"));
        // Dropping nhip on mun3 only changes nhip's own sprite to no; mun3 stays active.
        Player.Drag("nhip", "mun3");
        Assert.Equal("no", Game.Sprite("nhip"));
        Assert.True(Game.Get("mun3").activeSelf);
    }

    [Fact]
    public void ReleaseOverTheEyesShowsEye3()
    {
        Game.Load("Facial");
        Player.Tap("Eyes");
        Assert.True(Game.Get("eye3").activeSelf);
    }
}
