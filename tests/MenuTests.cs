using System;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void PlayButtonsLoadQuitPauseAndResume()
    {
        Play play = Make("Buttons").AddComponent<Play>();
        play.pause = Make("PausePanel");
        Frames(1);
        play.ChangeScene("Level1");
        Assert.Equal("Level1", Engine.sceneAsked);
        play.Quit();
        Assert.True(Engine.quitCalled);
        play.Pause();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(play.pause.activeSelf);
        play.Resume2();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(play.pause.activeSelf);
    }

    [Fact]
    public void NextAndPreviousShowOnePageWrappingRoundBothWays()
    {
        Play play = Make("Tutorial").AddComponent<Play>();
        play.text = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            play.text[i] = Make("Page" + i);
            // Only the first of the four pages starts active.
            play.text[i].SetActive(i == 0);
        }
        Func<int> shown = () => Array.FindIndex(play.text, page => page.activeSelf);
        Frames(1);
        // Next steps forward and wraps from the last page to the first; Previous from page 0 wraps
        // back to 3. Exactly one page is active after each step.
        foreach (int page in new[] { 1, 2, 3, 0 })
        {
            play.Next();
            Assert.Equal(page, shown());
            Assert.Single(play.text, p => p.activeSelf);
        }
        foreach (int page in new[] { 3, 2 })
        {
            play.Previous();
            Assert.Equal(page, shown());
            Assert.Single(play.text, p => p.activeSelf);
        }
    }

    [Fact]
    public void EscapeTogglesThePauseAndResumeClearsIt()
    {
        PauseMenu menu = Make("PauseMenu").AddComponent<PauseMenu>();
        menu.pause = Make("PausePanel");
        Play play = Make("Buttons").AddComponent<Play>();
        Frames(1);
        Assert.False(menu.pause.activeSelf);
        Engine.Press(KeyCode.Escape);
        // Two frames after the press, the panel is shown and time is stopped; a second press needs
        // only one frame to undo both.
        Frames(2);
        Assert.True(menu.pause.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Engine.Press(KeyCode.Escape);
        Frames(1);
        Assert.False(menu.pause.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        Engine.Press(KeyCode.Escape);
        Frames(1);
        // Resume on the Play script clears the pause that Escape set. The frame after it checks
        // that the PauseMenu does not bring the panel back.
        play.Resume();
        Frames(1);
        Assert.False(menu.pause.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Theory]
    [InlineData(typeof(Splash), 5f)]
    [InlineData(typeof(Intro), 8.5f)]
    [InlineData(typeof(Credits), 46f)]
    public void TimedSceneLoadsItsLevelOnlyAfterItsTime(Type type, float seconds)
    {
        dynamic scene = Make(type.Name).AddComponent(type);
        scene.level = "Menu";
        // For example, Intro at 8.5 runs 85 frames without asking for a scene, and asks for "Menu"
        // within the two frames after that.
        Frames((int)Math.Round(seconds * 10));
        Assert.Null(Engine.sceneAsked);
        Frames(2);
        Assert.Equal("Menu", Engine.sceneAsked);
    }

    [Fact]
    public void CreditsLoadAtOnceOnSpace()
    {
        Make("Credits").AddComponent<Credits>().level = "Menu";
        Frames(1);
        Assert.Null(Engine.sceneAsked);
        // Space skips the Credits' wait and asks for the level on that same frame.
        Engine.Press(KeyCode.Space);
        Frames(1);
        Assert.Equal("Menu", Engine.sceneAsked);
    }

    [Fact]
    public void DoorLoadsMenu2AndGameMasterReloadsOnceThePlayerIsGone()
    {
        GameObject player = Make("Player", "Player");
        GameObject door = Make("Door");
        door.AddComponent<Door>();
        Trigger(door, player);
        Assert.Equal("Menu2", Engine.sceneAsked);

        GameMaster master = Make("GameMaster").AddComponent<GameMaster>();
        master.player = player;
        master.scene = "Level1";
        // The GameMaster asks for nothing while the player exists. One frame after the player is
        // destroyed, it asks for its scene.
        Frames(1);
        Assert.Equal("Menu2", Engine.sceneAsked);
        UnityEngine.Object.Destroy(player);
        Frames(1);
        Assert.Equal("Level1", Engine.sceneAsked);
    }
}
