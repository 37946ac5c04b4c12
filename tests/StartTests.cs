// The welcome screen, play, sound, quit, the rooms, the spa doors, the settings menu and
// moving between scenes.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Button presses dim the button to alpha 0.6. Scene changes happen on the frame after release.
/// </summary>
public class StartTests
{
    [Fact]
    public void WelcomeScreenSlidesFadesAndHidesOnTap()
    {
        Game.Load("Menu");
        // At 1.55 s the speak alpha has reached 0.2. By 2.05 s the girl rests at 1.04,-1.3 and the
        // alpha is 1.
        Player.Wait(1.55f);
        Assert.Equal(.2f, Game.Alpha("speak"), 2);
        Player.Wait(.5f);
        Game.Near(new Vector3(1.04f, -1.3f, 0), Game.At("girlWelcome"));
        Assert.Equal(1f, Game.Alpha("speak"));
        Player.Tap("goButton");
        foreach (var name in new[] { "girlWelcome", "screenWelcome", "speak", "goButton" })
            Assert.False(Game.Get(name).activeSelf);
    }

    [Fact]
    public void TapBeforeTheFadeStopsIt()
    {
        Game.Load("Menu");
        // A tap right after load leaves speak at alpha 0 even 2 s later.
        Player.Tap("goButton");
        Player.Wait(2);
        Assert.Equal(0f, Game.Alpha("speak"));
    }

    [Fact]
    public void PlayDimsWhilePressedAndLoadsGamePlay()
    {
        Game.Load("Menu");
        var play = GameObject.Find("buttonPlay");
        play.SendMessage("OnMouseDown");
        Assert.Equal(.6f, Game.Alpha("buttonPlay"), 2);
        play.SendMessage("OnMouseUp");
        // The load to GamePlay happens on the frame after OnMouseUp.
        Engine.Frame();
        Assert.Equal("GamePlay", Application.loadedLevelName);
        Assert.Contains("sound: buttonMenu", Game.Output.ToString());
    }

    [Fact]
    public void SoundTapFlipsMuteAndTheNextSceneStartsMuted()
    {
        Game.Load("Menu");
        Player.Tap("buttonSound");
        Assert.Equal(1, PlayerPrefs.GetInt("Mute"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("muteOff", Game.Sprite("buttonSound"));
        // Output is cleared so the later check sees only what GamePlay prints. Muted, nothing is
        // printed with "sound:".
        Game.Output.GetStringBuilder().Clear();
        Player.Tap("buttonPlay");
        Player.Wait(.07f);
        Assert.Equal("muteOff", Game.Sprite("buttonSound"));
        Assert.DoesNotContain("sound:", Game.Output.ToString());
        // OnMouseDown alone flips mute back: prefs 0, volume 1, sprite muteOn.
        Game.Get("buttonSound").SendMessage("OnMouseDown");
        Assert.Equal((0, 1f, "muteOn"), (PlayerPrefs.GetInt("Mute"), AudioListener.volume, Game.Sprite("buttonSound")));
    }

    [Fact]
    public void EscapeQuitsAndStoresTheDefaultMakeup()
    {
        Game.Load("Makeup");
        // Eye is set to 5 only to show that escape overwrites it with 0.
        PlayerPrefs.SetInt("Eye", 5);
        Player.Run("key escape");
        Assert.True(Engine.quitting);
        foreach (var (key, value) in new[] { ("Blush", 11), ("EyeLash", 11), ("EyeShadow", 11), ("Eye", 0), ("Hair", 0), ("Lip", 15) })
            Assert.Equal(value, PlayerPrefs.GetInt(key));
    }

    [Theory]
    [InlineData("buttonFacial", "Facial", 4.28f, 1f)]
    [InlineData("buttonMakeup", "Makeup", 8.59f, 5f)]
    [InlineData("buttonDressup", "Dressup", 12.8f, 4.5f)]
    public void RoomButtonSlidesTheRoomOpensTheDoorsAndLoads(string button, string scene, float floor, float seconds)
    {
        Game.Load("GamePlay");
        Game.Get(button).SendMessage("OnMouseDown");
        // seconds is the delay before the load. At seconds-0.1 GamePlay is still loaded, and 0.2 s
        // later the new scene is. The room position is checked only for delays above 4 s, that is
        // Makeup and Dressup.
        Player.Wait(seconds - .1f);
        Assert.Equal("GamePlay", Application.loadedLevelName);
        if (seconds > 4) Game.Near(new Vector3(0.75f, floor, 0), Game.At("room"));
        // Open doors: door1 left of -0.6 and door2 right of 2.1.
        Assert.True(Game.At("door1").x < -0.6f && Game.At("door2").x > 2.1f);
        Player.Wait(.2f);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void SpaOpensBothDoorsAndLoadsNothing()
    {
        Game.Load("GamePlay");
        Player.Tap("buttonSpa");
        // After 2.1 s both doors stand at y 0.112 and no scene is loaded.
        Player.Wait(2.1f);
        Game.Near(new Vector3(-1.55f, 0.112f, 0), Game.At("door1"));
        Game.Near(new Vector3(2.74f, 0.112f, 0), Game.At("door2"));
        Assert.Equal("GamePlay", Application.loadedLevelName);
    }

    [Fact]
    public void SettingsSpreadAndGatherTheButtons()
    {
        Game.Load("GamePlay");
        var buttons = new[] { "buttonHome", "buttonReplay", "buttonSound" };
        // Before the settings open, buttonHome cannot be tapped, and the tap prints so.
        Player.Tap("buttonHome");
        Assert.Contains("buttonHome can't be tapped", Game.Output.ToString());
        Player.Tap("buttonSetting");
        Player.Wait(.6f);
        Assert.Equal("settingOn", Game.Sprite("buttonSetting"));
        // After 0.6 s the three buttons are spread to their own positions with colliders on.
        Game.Near(new Vector3(-0.9f, 3.01f, 0), Game.At("buttonHome"));
        Game.Near(new Vector3(-1.66f, 0.89f, 0), Game.At("buttonReplay"));
        Game.Near(new Vector3(-1.66f, 1.98f, 0), Game.At("buttonSound"));
        Assert.All(buttons, b => Assert.True(Game.Get<BoxCollider2D>(b).enabled));
        // Closing disables the colliders at once, before the 0.7 s gather to -1.66,3.01.
        Game.Get("buttonSetting").SendMessage("OnMouseDown");
        Assert.All(buttons, b => Assert.False(Game.Get<BoxCollider2D>(b).enabled));
        Assert.Equal("settingOff", Game.Sprite("buttonSetting"));
        Player.Wait(.7f);
        Assert.All(buttons, b => Game.Near(new Vector3(-1.66f, 3.01f, 0), Game.At(b)));
    }

    [Theory]
    [InlineData("GamePlay", "buttonHome", "Menu")]
    [InlineData("Facial", "buttonBack", "GamePlay")]
    [InlineData("Facial", "nextMakeup", "Makeup")]
    [InlineData("Makeup", "nextDressup", "Dressup")]
    [InlineData("Facial", "buttonReplay", "Facial")]
    [InlineData("Dressup", "buttonReplay", "Dressup")]
    public void NavigationButtonDimsAndLoadsItsScene(string scene, string button, string next)
    {
        Game.Load(scene);
        // The settings are opened and given 0.2 s, so the buttons inside them can be pressed.
        Player.Tap("buttonSetting");
        Player.Wait(.2f);
        var go = Game.Get(button);
        go.SendMessage("OnMouseDown");
        Assert.Equal(.6f, Game.Alpha(button), 2);
        go.SendMessage("OnMouseUp");
        Assert.Equal(1f, Game.Alpha(button));
        Engine.Frame();
        // buttonReplay reloads the same scene.
        Assert.Equal(next, Application.loadedLevelName);
    }

    [Fact]
    public void ReplayMakeupStoresTheDefaultsAndTheRestoreScriptsShowThem()
    {
        Game.Load("Makeup");
        // Eye thumbnail 3 is picked first, so the replay has to overwrite it.
        Player.Click("EyePannel/3");
        Player.Tap("buttonSetting");
        Player.Wait(.2f);
        Player.Tap("buttonReplay");
        Player.Wait(.07f);
        Assert.Equal("Makeup", Application.loadedLevelName);
        // After replay the stored defaults show eye1 and hair1, and the highest-numbered sprite
        // for the other four.
        Assert.Equal(new[] { "eye1", "hair1", "blush11", "eyelash11", "eyeshadow11", "lip13" },
            new[] { "Eye", "Hair", "Blush", "EyeLashBlush", "EyeShadow", "Lip" }.Select(Game.Sprite));
    }
}
