/*
 * Drives the race scripts frame by frame in scenes built with SceneTest's helpers: Runner makes a
 * runner, Frames advances time, and Trigger or SendMessage touches it. Each test then checks
 * gravity, turn, position or removal. Race plays a whole four-runner race whose ranking Juara must
 * write. The remaining tests each cover one script: Waktu, Movement, CameraTrackPlayer and
 * BGLooper.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : SceneTest
{
    /// <summary>
    /// The runner types share the fields coba2 and kamera but no type the test can name, so they
    /// are set through dynamic. Every runner is tagged Player1.
    /// </summary>
    static GameObject Runner(Type type, GameObject kamera)
    {
        GameObject obj = Make(type.Name, "Player1");
        obj.AddComponent<Rigidbody2D>();
        dynamic runner = obj.AddComponent(type);
        runner.coba2 = obj;
        runner.kamera = kamera;
        return obj;
    }

    static float TurnX(GameObject obj) { return obj.transform.localRotation.eulerAngles.x; }

    [Theory]
    [InlineData(typeof(Run), -1f, 7f)]
    [InlineData(typeof(Run1), 1f, 10f)]
    [InlineData(typeof(Run2), 1f, 10f)]
    [InlineData(typeof(Run3), -1f, 10f)]
    public void RunnerRunsFlipsOnlyWhenTouchingAndDropsOutBehindTheCamera(Type type, float gravity, float behind)
    {
        GameObject kamera = Make("Camera");
        GameObject runner = Runner(type, kamera);
        Rigidbody2D body = runner.GetComponent<Rigidbody2D>();
        // Ten frames of 0.1 s make one second, so 4.2 is the distance expected per second.
        Frames(10);
        Assert.Equal(4.2f, runner.transform.position.x, 3);
        Assert.Equal(gravity, body.gravityScale);

        // With nothing touched yet, GravityScale must leave gravity unchanged.
        runner.SendMessage("GravityScale");
        Assert.Equal(gravity, body.gravityScale);

        GameObject floor = Make("Floor", "Ground");
        Trigger(runner, floor);
        runner.SendMessage("GravityScale");
        Assert.Equal(-gravity, body.gravityScale);
        Assert.Equal(180f, TurnX(runner));
        runner.SendMessage("GravityScale");
        Assert.Equal(gravity, body.gravityScale);
        Assert.Equal(0f, TurnX(runner));

        // Leaving the camera does not end the floor contact, so the flip still happens. Leaving
        // the floor does end it, so the next call changes nothing.
        Trigger(runner, kamera, "OnTriggerExit2D");
        runner.SendMessage("GravityScale");
        Assert.Equal(-gravity, body.gravityScale);
        Trigger(runner, floor, "OnTriggerExit2D");
        runner.SendMessage("GravityScale");
        Assert.Equal(-gravity, body.gravityScale);

        // Touching another Player1-tagged object also permits a flip, taking -gravity back to
        // gravity.
        Trigger(runner, Make("Other", "Player1"));
        runner.SendMessage("GravityScale");
        Assert.Equal(gravity, body.gravityScale);

        // With the camera at the origin, a runner 0.1 inside the behind limit stays, and one 0.6
        // past it is gone after one frame. Unity's overloaded == reports the destroyed object as
        // null.
        runner.transform.position = new Vector3(-behind + 0.1f, 7.9f, 0);
        Frames(1);
        Assert.True(runner != null);
        runner.transform.position = new Vector3(-behind - 0.6f, 0, 0);
        Frames(1);
        Assert.True(runner == null);
    }

    [Fact]
    public void RunnerDropsOutAboveOrBelowTheCamera()
    {
        GameObject kamera = Make("Camera");
        GameObject above = Runner(typeof(Run1), kamera);
        GameObject below = Runner(typeof(Run2), kamera);
        // 8.1 from the camera on either side is past the vertical limit, while the 7.9 in the
        // first test was not.
        above.transform.position = new Vector3(0, 8.1f, 0);
        below.transform.position = new Vector3(0, -8.1f, 0);
        Frames(1);
        Assert.True(above == null);
        Assert.True(below == null);
    }

    [Fact]
    public void JuaraRanksTheRunnersAsTheyDropOutRaceAfterRace()
    {
        Race();
        // The second race must give the same ranking, so state left by the first race must not
        // change it.
        Engine.Reset();
        Race();
    }

    // A race whose runners drop out in the order Run2, Run, Run3, Run1, each flipped once on its way.
    static void Race()
    {
        GameObject kamera = Make("Camera");
        GameObject[] runners = { Runner(typeof(Run), kamera), Runner(typeof(Run1), kamera),
            Runner(typeof(Run2), kamera), Runner(typeof(Run3), kamera) };
        GameObject menu = Make("MainMenu");
        Juara juara = Make("Juara").AddComponent<Juara>();
        juara.text = Make("Result").AddComponent<Text>();
        juara.mainMenu = menu;
        juara.player1 = runners[0];
        juara.player2 = runners[1];
        juara.player3 = runners[2];
        juara.player4 = runners[3];
        Frames(1);
        Assert.False(menu.activeSelf);

        foreach (GameObject runner in runners)
        {
            Trigger(runner, Make("Floor", "Ground"));
            runner.SendMessage("GravityScale");
            Assert.Equal(180f, TurnX(runner));
        }
        // Runners drop out as Run2, Run, Run3. While any runner remains, the text stays empty and
        // the menu stays hidden.
        foreach (int i in new[] { 2, 0, 3 })
        {
            runners[i].transform.position = new Vector3(-20, 0, 0);
            Frames(1);
            Assert.False(menu.activeSelf);
            Assert.Equal(string.Empty, juara.text.text);
        }
        runners[1].transform.position = new Vector3(-20, 0, 0);
        Frames(1);
        // Rank is five minus drop position: Run1 drops last and gets 1, Run2 drops first and gets
        // 4.
        Assert.Equal("Player1: 3 Player2: 1 Player3: 4 Player4: 2", juara.text.text);
        Assert.True(menu.activeSelf);
    }

    [Fact]
    public void WaktuShowsTheSecondsSinceItsStart()
    {
        GameObject timer = Make("Timer");
        timer.AddComponent<Text>();
        timer.AddComponent<Waktu>();
        // Ten frames of 0.25 s span 2.5 s, yet 2.25 is expected, so the first frame's time is not
        // counted.
        Frames(10, 0.25f);
        Assert.Equal("2.25", timer.GetComponent<Text>().text);
    }

    [Fact]
    public void MovementCarriesItsObjectRight()
    {
        GameObject camera = Make("Camera");
        camera.AddComponent<Movement>();
        Frames(10);
        // Ten 0.1 s frames give one second, so the expected speed is 3 per second.
        Assert.Equal(3f, camera.transform.position.x, 3);
    }

    [Fact]
    public void CameraKeepsItsOffsetFromThePlayer()
    {
        GameObject player = Make("Player", "Player");
        player.transform.position = new Vector3(2, 0, 0);
        GameObject camera = Make("Camera");
        camera.transform.position = new Vector3(5, 1, 0);
        camera.AddComponent<CameraTrackPlayer>();
        // The first frame records the offset, x 3 and y 1. After the player moves to x 10, x
        // becomes 13 while y stays 1, so only x follows.
        Frames(1);
        player.transform.position = new Vector3(10, 4, 0);
        Frames(1);
        Assert.Equal(13f, camera.transform.position.x);
        Assert.Equal(1f, camera.transform.position.y);
    }

    [Fact]
    public void CameraStaysPutWithNoPlayer()
    {
        GameObject camera = Make("Camera");
        camera.transform.position = new Vector3(5, 1, 0);
        camera.AddComponent<CameraTrackPlayer>();
        // Console output is captured to read the warning and is restored before the asserts, so a
        // failed assert leaves it in place.
        TextWriter output = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        Frames(2);
        Console.SetOut(output);
        Assert.Contains("Couldn't find object", log.ToString());
        Assert.Equal(5f, camera.transform.position.x);
    }

    [Fact]
    public void BGLooperMovesAPanelNinePanelsAheadButNotGravity01()
    {
        GameObject looper = Make("Looper");
        looper.AddComponent<BGLooper>();
        GameObject panel = Make("BG_02");
        panel.GetComponent<BoxCollider2D>().size = new Vector2(2, 5);
        panel.transform.position = new Vector3(1, 0, 0);
        GameObject gravity = Make("GRAVITY_01");
        gravity.GetComponent<BoxCollider2D>().size = new Vector2(2, 5);
        Trigger(looper, panel);
        Trigger(looper, gravity);
        // The panel is 2 wide, so moving it nine panels ahead gives 1 + 9 × 2 = 19. GRAVITY_01
        // must stay at 0.
        Assert.Equal(19f, panel.transform.position.x);
        Assert.Equal(0f, gravity.transform.position.x);
    }
}
