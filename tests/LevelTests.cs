using System;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    static Player BuildPlayer()
    {
        GameObject obj = Make("Player", "Player");
        obj.AddComponent<Rigidbody2D>();
        Player player = obj.AddComponent<Player>();
        player.flip = obj.AddComponent<SpriteRenderer>();
        player.animasi = obj.AddComponent<Animator>();
        return player;
    }

    [Fact]
    public void ArrowsMoveThePlayerAndUpJumpsOnlyFromTheGround()
    {
        Player player = BuildPlayer();
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();
        GameObject ground = Make("Floor", "Ground");
        // Up is pressed before the player has touched any ground, so no jump velocity appears,
        // though the Lompat animation flag is still set.
        Engine.Press(KeyCode.UpArrow);
        Frames(1);
        Assert.Equal(0f, body.velocity.y);
        Assert.True(player.animasi.GetBool("Lompat"));

        Trigger(player.gameObject, ground);
        Engine.Release(KeyCode.UpArrow);
        Engine.Press(KeyCode.RightArrow);
        Frames(10);
        // Ten frames to the right reach 4.2 and five frames to the left bring it back to 2.1, so
        // each frame moves the player the same 0.42 in either direction.
        Assert.Equal(4.2f, player.transform.position.x, 3);
        Assert.True(player.flip.flipX);
        Assert.True(player.animasi.GetBool("Jalan"));
        Assert.False(player.animasi.GetBool("Lompat"));
        Engine.Release(KeyCode.RightArrow);
        Engine.Press(KeyCode.LeftArrow);
        Frames(5);
        Assert.Equal(2.1f, player.transform.position.x, 3);
        Assert.False(player.flip.flipX);
        Engine.Release(KeyCode.LeftArrow);
        Frames(1);
        Assert.False(player.animasi.GetBool("Jalan"));

        // Leaving a Gear-tagged object does not count as leaving the ground, so Up still jumps
        // with 7.5. Only the exit from the ground object turns Lompat back on.
        Trigger(player.gameObject, Make("Spikes", "Gear"), "OnTriggerExit2D");
        Engine.Press(KeyCode.UpArrow);
        Frames(1);
        Assert.Equal(7.5f, body.velocity.y);
        Trigger(player.gameObject, ground, "OnTriggerExit2D");
        Frames(1);
        Assert.True(player.animasi.GetBool("Lompat"));
    }

    [Fact]
    public void OnScreenButtonsMoveUntilStopAndJumpOnlyFromTheGround()
    {
        Player player = BuildPlayer();
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();
        Frames(1);
        // The on-screen buttons keep the player moving without any key held, and they give the
        // same 0.42 per frame as the arrows until StopMoving.
        player.Right();
        Frames(10);
        Assert.Equal(4.2f, player.transform.position.x, 3);
        Assert.True(player.flip.flipX);
        player.Left();
        Frames(5);
        Assert.Equal(2.1f, player.transform.position.x, 3);
        Assert.False(player.flip.flipX);
        player.StopMoving();
        Frames(5);
        Assert.Equal(2.1f, player.transform.position.x, 3);

        // Jump also refuses to work before any ground contact and gives 7.5 once the floor has
        // been entered.
        player.Jump();
        Assert.Equal(0f, body.velocity.y);
        Trigger(player.gameObject, Make("Floor", "Ground"));
        player.Jump();
        Assert.Equal(7.5f, body.velocity.y);
    }

    [Fact]
    public void GearTakesTheLastHpAndTheDiePanelShowsAMomentLater()
    {
        Player player = BuildPlayer();
        RespawnPanel respawn = Make("Respawn").AddComponent<RespawnPanel>();
        respawn.die = Make("DiePanel");
        Frames(1);
        Assert.False(respawn.die.activeSelf);
        // Touching a Ground-tagged object leaves hp at 1, and the first gear brings it to 0.
        Collide(player.gameObject, Make("Wall", "Ground"));
        Assert.Equal(1, Player.hp);
        Collide(player.gameObject, Make("Gear", "Gear"));
        Assert.Equal(0, Player.hp);
        Collide(player.gameObject, Make("Gear", "Gear"));
        // After the last hp is gone, the player disappears within two frames, but the die panel
        // and the time freeze come only on the frame after that.
        Frames(2);
        Assert.True(player == null);
        Assert.False(respawn.die.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Frames(1);
        Assert.True(respawn.die.activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void FallZoneTakesAnHpFromThePlayerOnly()
    {
        Player player = BuildPlayer();
        GameObject fall = Make("Fall");
        fall.AddComponent<Fall>();
        Frames(1);
        // The fall zone ignores a Gear-tagged object; only the player loses an hp and is gone a
        // frame later.
        Trigger(fall, Make("Gear", "Gear"));
        Assert.Equal(1, Player.hp);
        Trigger(fall, player.gameObject);
        Assert.Equal(0, Player.hp);
        Frames(1);
        Assert.True(player == null);
    }

    [Theory]
    [InlineData(typeof(Ember), false, 1f, -10f, true)]
    [InlineData(typeof(Nonjok), false, 1f, -20f, true)]
    [InlineData(typeof(Arrow), false, 1f, 10f, true)]
    [InlineData(typeof(Duri1), false, -10f, 2f, true)]
    [InlineData(typeof(Kereta), false, 5f, 2f, false)]
    [InlineData(typeof(Longsor), true, 1f, -10f, false)]
    public void TrapAnswersOnlyThePlayerAndGoesOnTheGround(Type type, bool collision, float vx, float vy, bool goes)
    {
        GameObject trap = Make(type.Name);
        Rigidbody2D body = trap.AddComponent<Rigidbody2D>();
        body.velocity = new Vector2(1, 2);
        dynamic script = trap.AddComponent(type);
        GameObject gone = trap;
        if (type == typeof(Nonjok))
        {
            // Nonjok removes its separate box rather than itself, so the box is the object watched
            // for removal.
            gone = Make("Box");
            script.box = gone;
        }
        Frames(1);
        // Velocity is checked before each contact, so the first pass shows it at the (1, 2) it was
        // given and the second shows an Enemy contact left it unchanged. Only the Player contact
        // sets (vx, vy). For example, Ember keeps x 1 and sets y to -10, and Duri1 sets x to -10
        // and keeps y 2.
        foreach (string tag in new[] { "Enemy", "Player" })
        {
            Assert.Equal(new Vector2(1, 2), body.velocity);
            if (collision) Collide(trap, Make(tag, tag));
            else Trigger(trap, Make(tag, tag));
        }
        Assert.Equal(new Vector2(vx, vy), body.velocity);
        // A Wall-tagged hit never removes the trap; a Ground-tagged hit removes it only for the
        // rows where goes is true.
        Collide(trap, Make("Wall", "Wall"));
        Assert.True(gone != null);
        Collide(trap, Make("Floor", "Ground"));
        Assert.Equal(goes, gone == null);
    }

    [Fact]
    public void GearTurnsAndRollsAtThePlayer()
    {
        Gear gear = Make("GearTrigger").AddComponent<Gear>();
        gear.gear = Make("Gear", "Gear");
        gear.gear1 = gear.gear.AddComponent<Rigidbody2D>();
        gear.gear1.velocity = new Vector2(1, 2);
        Frames(10);
        // Ten frames turn the gear by 50 about z, 5 per frame.
        Assert.Equal(50f, gear.gear.transform.localRotation.eulerAngles.z, 3);
        Trigger(gear.gameObject, Make("Enemy", "Enemy"));
        // An Enemy trigger leaves the roll alone. The player sets x to -10 and keeps y at 2.
        Assert.Equal(1f, gear.gear1.velocity.x);
        Trigger(gear.gameObject, Make("Player", "Player"));
        Assert.Equal(-10f, gear.gear1.velocity.x);
        Assert.Equal(2f, gear.gear1.velocity.y);
    }

    [Fact]
    public void CahayaLaunchesThePlayerUp()
    {
        Player player = BuildPlayer();
        Cahaya cahaya = Make("Cahaya").AddComponent<Cahaya>();
        cahaya.Player = player.GetComponent<Rigidbody2D>();
        cahaya.Player.velocity = new Vector2(1, 2);
        Frames(1);
        Trigger(cahaya.gameObject, Make("Enemy", "Enemy"));
        Assert.Equal(2f, cahaya.Player.velocity.y);
        Trigger(cahaya.gameObject, player.gameObject);
        // The player is restricted to FreezeRotation and sent up at 30, with x kept at 1.
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation, cahaya.Player.constraints);
        Assert.Equal(1f, cahaya.Player.velocity.x);
        Assert.Equal(30f, cahaya.Player.velocity.y);
    }

    [Fact]
    public void GearBreaksTheBoxAndItsLasers()
    {
        Box box = Make("Box").AddComponent<Box>();
        box.lasser1 = Make("Laser1");
        box.lasser2 = Make("Laser2");
        Box other = Make("Box2").AddComponent<Box>();
        Frames(1);
        Collide(box.gameObject, Make("Player", "Player"));
        Frames(1);
        // A Player hit leaves the box in place; Gear hits remove this box and both of its lasers,
        // and leave the second box untouched.
        Assert.True(box != null);
        Collide(box.gameObject, Make("Gear", "Gear"));
        Collide(box.gameObject, Make("Gear", "Gear"));
        Frames(1);
        Assert.True(box == null);
        Assert.True(other != null);
        Assert.True(box.lasser1 == null);
        Assert.True(box.lasser2 == null);
    }

    [Fact]
    public void DuriDrivesItsVelocityAsItCountsDown()
    {
        GameObject spike = Make("Duri");
        Rigidbody2D body = spike.AddComponent<Rigidbody2D>();
        Duri duri = spike.AddComponent<Duri>();
        Make("Duri2").AddComponent<Rigidbody2D>().gameObject.AddComponent<Duri>();
        Frames(5);
        // After five frames, velocity y is -5 and detik has dropped from its start by 0.5, to 4.5.
        Assert.Equal(-5f, body.velocity.y);
        Assert.Equal(4.5f, duri.detik, 3);
        Frames(14);
        // The test zeroes the velocity by hand. It stays 0 for twenty frames, then within two more
        // frames it is -5 again and detik is back above 4.
        body.velocity = new Vector2(0, 0);
        Frames(20);
        Assert.Equal(0f, body.velocity.y);
        Frames(2);
        Assert.Equal(-5f, body.velocity.y);
        Assert.True(duri.detik > 4);
    }

    [Fact]
    public void SceneryTurnsAndDrifts()
    {
        GameObject windMill = Make("WindMill");
        windMill.AddComponent<WindMill>();
        GameObject wheel = Make("Ban");
        wheel.AddComponent<ban>();
        GameObject title = Make("Title");
        title.AddComponent<menu2>();
        Frames(10);
        // Over ten frames the windmill turns 3 per frame, the wheel 0.3 per frame, and the title
        // drifts -0.09 per frame.
        Assert.Equal(30f, windMill.transform.localRotation.eulerAngles.z, 3);
        Assert.Equal(3f, wheel.transform.localRotation.eulerAngles.z, 3);
        Assert.Equal(-0.9f, title.transform.position.x, 3);
        // Any collision reverses the title's drift: twenty frames at +0.09 take it from -0.9 to
        // 0.9.
        Collide(title, windMill);
        Frames(20);
        Assert.Equal(0.9f, title.transform.position.x, 3);
    }
}
