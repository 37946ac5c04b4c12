// The photo, from the camera button or the UI button, and closing its preview.
using System.IO;
using BigGustave;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// A photo comes from tapping chupanh or clicking ButtonTackSceenShot. Each is checked both in the
/// preview and in the saved PNG.
/// </summary>
public class PhotoTests
{
    /// <summary>
    /// These objects are hidden while a photo is taken and shown again once the preview closes.
    /// </summary>
    static readonly string[] buttons = { "CoatButton", "PantButton", "NecklaceButton", "EarringButton", "ShoeButton", "buttonSetting", "buttonHome", "buttonReplay", "buttonSound", "buttonBack", "slidebar" };
    static readonly string file = Path.Combine(Application.persistentDataPath, "myScreenShot.png");

    /// <summary>
    /// The preview sprite and the file read back with BigGustave must both be 480 by 800.
    /// </summary>
    static void AssertCaptured()
    {
        Assert.True(Game.Get("OutPutImg").activeSelf);
        var sprite = Game.Get<Image>("View").sprite;
        Assert.Equal((480f, 800f), (sprite.rect.width, sprite.rect.height));
        var png = Png.Open(File.ReadAllBytes(file));
        Assert.Equal((480, 800), (png.Width, png.Height));
    }

    [Fact]
    public void CameraButtonHidesTheButtonsAndSavesThePhotoOnce()
    {
        Game.Load("Dressup");
        // The file is deleted first, so the capture has to write it again.
        File.Delete(file);
        Player.Tap("chupanh");
        Assert.All(buttons, b => Assert.False(Game.Get(b).activeSelf));
        AssertCaptured();
        // A second tap while the preview is still open writes no file, even after an extra frame.
        File.Delete(file);
        Player.Tap("chupanh");
        Engine.Frame();
        Assert.False(File.Exists(file));
    }

    [Fact]
    public void UiButtonTakesTheSamePhoto()
    {
        Game.Load("Dressup");
        File.Delete(file);
        Player.Click("ButtonTackSceenShot");
        // The click path needs one frame before the capture can be checked.
        Engine.Frame();
        AssertCaptured();
    }

    [Fact]
    public void ClosingThePreviewBringsTheButtonsBackAndAllowsANewPhoto()
    {
        Game.Load("Dressup");
        Player.Tap("chupanh");
        Player.Tap("CloseScreenshot");
        Assert.All(buttons, b => Assert.True(Game.Get(b).activeSelf));
        // Closing clears the View sprite and hides OutPutImg; afterwards a new capture works.
        Assert.Null(Game.Get<Image>("View").sprite);
        Assert.False(Game.Get("OutPutImg").activeSelf);
        File.Delete(file);
        Player.Click("ButtonTackSceenShot");
        Engine.Frame();
        AssertCaptured();
    }
}
