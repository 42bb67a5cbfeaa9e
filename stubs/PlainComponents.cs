// Stand-in for the Unity engine (not Unity itself): components and assets that only keep plain
// state here (physics, rendering, cameras, animation and sound are the engine's), and Collision,
// which the host fills when it delivers OnCollisionEnter.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class Camera : Behaviour { }

    public class Canvas : Behaviour { }

    public class Animator : Behaviour
    {
        // (host) The state last played.
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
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

    public class ParticleSystem : Component
    {
        // Emitting particles is the renderer's work.
        public void Play() { }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioClip : Object { }

    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Collision
    {
        public GameObject gameObject { get; private set; }

        // (host)
        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }
}
