// Stand-in for the Unity engine (not Unity itself): Rigidbody2D, Collider2D, Collision2D, Animator,
// AudioSource, SpriteRenderer and Sprite. They keep their state; nothing is simulated, drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// PlayerLoop moves the object by velocity every frame; no gravity, no collisions.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    /// <summary>
    /// Host side: made with the other object of a contact.
    /// </summary>
    public class Collision2D
    {
        public GameObject gameObject { get; private set; }
        public Transform transform { get { return gameObject.transform; } }

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    /// <summary>
    /// Keeps the state last played, its bool parameters and whether it was stopped.
    /// </summary>
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public string state { get; private set; }
        public bool stopped { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
            stopped = false;
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.ContainsKey(name) && bools[name];
        }

        public void Stop()
        {
            stopped = true;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1);
    }

    /// <summary>
    /// Missing art: a blank sprite with a name.
    /// </summary>
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }
}
