using UnityEngine;
using Xunit;

// The engine's state is static, as the engine's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds a fresh scene through the engine's stand-in, as the start does.
public abstract class SceneTest
{
    /// <summary>
    /// Reset clears sceneAsked, quitCalled and timeScale, so each assert sees only its own test's
    /// calls.
    /// </summary>
    protected SceneTest() { Engine.Reset(); }

    protected static GameObject Make(string name, string tag = "Untagged")
    {
        // Every object gets a BoxCollider2D, so Trigger always has a collider to pass and tests
        // can resize it.
        GameObject obj = new GameObject(name) { tag = tag };
        obj.AddComponent<BoxCollider2D>();
        return obj;
    }

    /// <summary>
    /// Ten default frames make one second; the speeds and angles asserted in the tests rely on
    /// this.
    /// </summary>
    protected static void Frames(int count, float seconds = 0.1f)
    {
        for (int i = 0; i < count; i++) Engine.Frame(seconds);
    }

    protected static void Trigger(GameObject obj, GameObject other, string message = "OnTriggerEnter2D")
    {
        obj.SendMessage(message, other.GetComponent<Collider2D>());
    }

    protected static void Collide(GameObject obj, GameObject other)
    {
        obj.SendMessage("OnCollisionEnter2D", new Collision2D(other));
    }
}
