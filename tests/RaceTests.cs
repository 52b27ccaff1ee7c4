using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : SceneTest
{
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
        Frames(10);
        Assert.Equal(4.2f, runner.transform.position.x, 3);
        Assert.Equal(gravity, body.gravityScale);

        runner.SendMessage("GravityScale");
        Assert.Equal(gravity, body.gravityScale);

        Trigger(runner, Make("Floor", "Ground"));
        runner.SendMessage("GravityScale");
        Assert.Equal(-gravity, body.gravityScale);
        Assert.Equal(180f, TurnX(runner));
        runner.SendMessage("GravityScale");
        Assert.Equal(gravity, body.gravityScale);
        Assert.Equal(0f, TurnX(runner));

        Trigger(runner, kamera, "OnTriggerExit2D");
        runner.SendMessage("GravityScale");
        Assert.Equal(gravity, body.gravityScale);

        Trigger(runner, Make("Other", "Player1"));
        runner.SendMessage("GravityScale");
        Assert.Equal(-gravity, body.gravityScale);

        runner.transform.position = new Vector3(-behind + 0.1f, 7.9f, 0);
        Frames(1);
        Assert.True(runner != null);
        runner.transform.position = new Vector3(-behind - 0.6f, 0, 0);
        Frames(1);
        Assert.True(runner == null);
    }
}
