// Stand-in for the Unity engine (not Unity): the built-in components the scripts use. No physics, rendering or audio.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RigidbodyConstraints2D { FreezePositionX = 1, FreezeRotation = 4 }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Nothing in this stub ever changes velocity; in Unity, the physics step moves the body
        /// and applies gravity scaled by gravityScale.
        /// </summary>
        public Vector2 velocity;
        public float gravityScale = 1;
        public RigidbodyConstraints2D constraints;
    }

    public class Collider2D : Component { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; private set; }

        public Collision2D(GameObject other) { gameObject = other; }
    }

    public class SpriteRenderer : Component
    {
        public bool flipX;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>
        /// Any name is stored and read back here, whereas Unity's Animator only holds the
        /// parameters its controller defines and warns about other names.
        /// </summary>
        public void SetBool(string name, bool value) { bools[name] = value; }

        public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
    }

    public class AudioSource : Component { }

    public class AudioClip : Object { }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
