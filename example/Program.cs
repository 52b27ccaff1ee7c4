using System;
using UnityEngine;
using UnityEngine.UI;

// The start: builds a race and a platformer level in code, as a scene would, and plays the engine's part
// through the stand-in: it runs the frames, reports the contacts and presses the keys and buttons.
public static class Program {
    /// <summary>
    /// The seconds passed to each Engine.Frame; it also sets the fall step in Race, 20 * 0.05 = 1
    /// unit per frame.
    /// </summary>
    const float frame = 0.05f;

    public static void Main()
    {
        Race();
        Console.WriteLine();
        Level();
    }

    /// <summary>
    /// Every object gets a BoxCollider2D, so Contact can always find a Collider2D on the other
    /// object to pass along.
    /// </summary>
    static GameObject Thing(string name, string tag = "Untagged", float x = 0, float y = 0)
    {
        GameObject obj = new GameObject(name) { tag = tag };
        obj.transform.position = new Vector3(x, y, 0);
        obj.AddComponent<BoxCollider2D>();
        return obj;
    }

    static void Contact(GameObject obj, string message, GameObject other)
    {
        // The message name picks the argument: for example "OnCollisionEnter2D" gets a Collision2D
        // wrapping the other object, while "OnTriggerExit2D" gets the other object's Collider2D.
        obj.SendMessage(message, message.StartsWith("OnCollision") ? (object)new Collision2D(other) : other.GetComponent<Collider2D>());
    }

    // Four runners on a floor (y -3) and a ceiling (y 3); walls stop the ones that run into them,
    // and each player flips away from the walls ahead a number of times, then no more.
    static void Race()
    {
        Engine.Reset();
        Console.WriteLine("== Race");
        GameObject floor = Thing("Floor", "Ground", y: -3);
        GameObject ceiling = Thing("Ceiling", "Ground", y: 3);
        GameObject kamera = Thing("Main Camera", "MainCamera");
        kamera.AddComponent<Movement>();
        Type[] types = { typeof(Run), typeof(Run1), typeof(Run2), typeof(Run3) };
        // The number of flips each runner may make, in the order of types. Run and Run1 never
        // flip, so they stay on the floor until the first floor wall at x 10 holds them.
        int[] dodges = { 0, 0, 3, 1 };
        // Each wall is an x position paired with the side it stands on: -3 for the floor, 3 for
        // the ceiling.
        Vector2[] walls = { new Vector2(10, -3), new Vector2(18, 3), new Vector2(26, -3), new Vector2(34, -3), new Vector2(34, 3) };
        GameObject[] runners = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            runners[i] = Thing(types[i].Name, "Player1");
            runners[i].AddComponent<Rigidbody2D>();
            // dynamic resolves coba2 and kamera by name at run time on whichever of the four
            // script types was just added.
            dynamic runner = runners[i].AddComponent(types[i]);
            runner.coba2 = runners[i];
            runner.kamera = kamera;
        }
        Juara juara = Thing("Juara").AddComponent<Juara>();
        juara.text = Thing("Result").AddComponent<Text>();
        juara.mainMenu = Thing("Main Menu");
        juara.player1 = runners[0];
        juara.player2 = runners[1];
        juara.player3 = runners[2];
        juara.player4 = runners[3];
        GameObject timer = Thing("Timer");
        timer.AddComponent<Text>();
        timer.AddComponent<Waktu>();

        bool[] gone = new bool[4];
        // The last x seen while the runner was still present, so the drop-out line can report
        // where it was.
        float[] lastX = new float[4];
        // The race ends only once Juara has written a ranking into its Text.
        while (string.IsNullOrEmpty(juara.text.text))
        {
            Engine.Frame(frame);
            for (int i = 0; i < 4; i++)
            {
                GameObject runner = runners[i];
                if (runner == null)
                {
                    if (!gone[i]) Console.WriteLine($"{Time.time,6:F2}s  {types[i].Name} drops out at x {lastX[i]:F2}, the camera at {kamera.transform.position.x:F2}");
                    gone[i] = true;
                    continue;
                }
                Rigidbody2D body = runner.GetComponent<Rigidbody2D>();
                Vector3 pos = runner.transform.position;
                lastX[i] = pos.x;
                // A positive gravityScale pulls the runner to the floor at -3; any other value
                // pulls it to the ceiling at 3.
                float side = body.gravityScale > 0 ? -3 : 3;
                if (pos.y != side)
                {
                    // Falls to the side its gravity pulls it to, and lands there.
                    pos.y = Math.Abs(side - pos.y) <= 20 * frame ? side : pos.y + Math.Sign(side - pos.y) * 20 * frame;
                    runner.transform.position = pos;
                    // On landing it gets the trigger entry of the surface it reached. A flip from
                    // -3 crosses to 3 in six frames: -2, -1, 0, 1, 2, and then the gap of 1 is
                    // within one step, so it lands on 3.
                    if (pos.y == side) Contact(runner, "OnTriggerEnter2D", side < 0 ? floor : ceiling);
                    // While falling, the runner skips the wall checks, so it can neither be held
                    // nor flip again in mid-air.
                    continue;
                }
                foreach (Vector2 wall in walls)
                {
                    // Only walls on the runner's current side can hold it or make it flip.
                    if (wall.y != side) continue;
                    // A runner that has moved into the unit past a wall is put back on the wall's
                    // x. For example, 10.3 at the wall at 10 becomes 10. At exactly wall.x the
                    // dodge test below fails, so a held runner stays held.
                    if (pos.x > wall.x && pos.x < wall.x + 1) pos.x = wall.x;
                    else if (dodges[i] > 0 && wall.x > pos.x && wall.x - pos.x < 1.5f)
                    {
                        // A flip happens once the wall is less than 1.5 ahead, for example at x
                        // 8.7 with the wall at 10. The runner's own GravityScale method then
                        // changes its gravity, so the fall starts on the next frame.
                        dodges[i]--;
                        runner.SendMessage("GravityScale");
                        Console.WriteLine($"{Time.time,6:F2}s  {types[i].Name} flips at x {pos.x:F2}: gravityScale {body.gravityScale}, turned {runner.transform.localRotation.eulerAngles.x}");
                        // The exit from the surface it leaves is sent after the flip.
                        Contact(runner, "OnTriggerExit2D", side < 0 ? floor : ceiling);
                    }
                }
                runner.transform.position = pos;
            }
        }
        Console.WriteLine($"Ranking: {juara.text.text}; main menu shown: {juara.mainMenu.activeSelf}; time {timer.GetComponent<Text>().text}");
    }

    static Player player;
    static PauseMenu pause;
    static RespawnPanel respawn;

    static void Say(string what)
    {
        Console.WriteLine($"{Time.time,6:F2}s  {what,-44} x {player.transform.position.x,5:F2}  hp {Player.hp}  pause panel {pause.pause.activeSelf}"
            + $"  die panel {respawn.die.activeSelf}  scene asked {Engine.sceneAsked ?? "none"}");
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame(frame);
    }

    /// <summary>
    /// Frame clears the pressed set at its end, so GetKeyDown is true for this one frame only,
    /// while GetKey stays true until the release.
    /// </summary>
    static void Key(KeyCode key)
    {
        Engine.Press(key);
        Engine.Frame(frame);
        Engine.Release(key);
    }

    // The player walks right, jumps, pauses, sets the gear rolling, jumps it, and drops into the pit.
    static void Level()
    {
        Engine.Reset();
        Console.WriteLine("== Level");
        GameObject ground = Thing("Ground", "Ground", y: -1);
        GameObject body = Thing("Player", "Player");
        body.AddComponent<Rigidbody2D>();
        player = body.AddComponent<Player>();
        player.flip = body.AddComponent<SpriteRenderer>();
        player.animasi = body.AddComponent<Animator>();
        Thing("Main Camera", "MainCamera", y: 1).AddComponent<CameraTrackPlayer>();
        Gear gear = Thing("Gear Trigger", x: 8).AddComponent<Gear>();
        gear.gear = Thing("Gear", "Gear", 11);
        gear.gear1 = gear.gear.AddComponent<Rigidbody2D>();
        Box box = Thing("Box", x: -4).AddComponent<Box>();
        box.lasser1 = Thing("Laser1", x: -4, y: 1);
        box.lasser2 = Thing("Laser2", x: -4, y: 2);
        GameObject pit = Thing("Pit", x: 12, y: -1);
        pit.AddComponent<Fall>();
        pause = Thing("Pause Menu").AddComponent<PauseMenu>();
        pause.pause = Thing("Pause Panel");
        respawn = Thing("Respawn").AddComponent<RespawnPanel>();
        respawn.die = Thing("Die Panel");
        GameMaster master = Thing("Game Master").AddComponent<GameMaster>();
        master.player = body;
        master.scene = "Level1";

        // One frame runs Start on every script before any contact is sent.
        Frames(1);
        Contact(body, "OnTriggerEnter2D", ground);
        Say("lands on the ground");
        // RightArrow is never released, so the player keeps walking right for the rest of the
        // level; the loops that wait for x 8 and x 12 depend on this.
        Engine.Press(KeyCode.RightArrow);
        Frames(20);
        Say($"walks right, flipX {player.flip.flipX}, Jalan {player.animasi.GetBool("Jalan")}");
        Key(KeyCode.UpArrow);
        // The exit is sent only after the jump frame. Up only jumps from the ground, so sending
        // the exit first would leave the jump undone.
        Contact(body, "OnTriggerExit2D", ground);
        Frames(1);
        Say($"jumps, velocity y {body.GetComponent<Rigidbody2D>().velocity.y}, Lompat {player.animasi.GetBool("Lompat")}");
        Frames(10);
        Contact(body, "OnTriggerEnter2D", ground);
        Say("lands");
        Key(KeyCode.Escape);
        // With time scale 0, each of these ten frames adds 0 to Time.time.
        Frames(10);
        Say($"Escape: paused, time scale {Time.timeScale}");
        Key(KeyCode.Escape);
        Say($"Escape: running, time scale {Time.timeScale}");
        while (player.transform.position.x < 8) Frames(1);
        Contact(gear.gameObject, "OnTriggerEnter2D", body);
        Say($"meets the gear: it rolls at {gear.gear1.velocity.x}");
        Key(KeyCode.UpArrow);
        Contact(body, "OnTriggerExit2D", ground);
        // The gear hits the box in the same step that the player jumps.
        Contact(box.gameObject, "OnCollisionEnter2D", gear.gear);
        Frames(1);
        // A destroyed box equals null, yet its fields can still be read, so the lasers are checked
        // through it.
        Say($"jumps it; it breaks the box: {box == null}, lasers {box.lasser1 == null && box.lasser2 == null}");
        Frames(5);
        Contact(body, "OnTriggerEnter2D", ground);
        while (player.transform.position.x < 12) Frames(1);
        Contact(pit, "OnTriggerEnter2D", body);
        Say("drops into the pit");
        Frames(1);
        Say($"destroyed: {player == null}");
        while (!respawn.die.activeSelf) Frames(1);
        Say($"the die panel shows, time scale {Time.timeScale}");
    }
}
