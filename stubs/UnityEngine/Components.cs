// Stand-in for the Unity engine's built-in components and assets that src/ uses (Collider,
// Collision, Rigidbody, Camera, Light, AudioSource, AudioClip, AudioListener, Animator,
// Material, RenderSettings). Nothing is rendered, simulated or heard: each keeps the values
// that the scripts set.
namespace UnityEngine
{
    public class Collider : Component
    {
    }

    /// <summary>
    /// What OnCollisionEnter receives; the host makes one for the object that touched.
    /// </summary>
    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Camera : Component
    {
    }

    public class Light : Component
    {
        public float intensity = 1;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play()
        {
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Animator : Component
    {
        public void Play(string stateName)
        {
        }
    }

    public class Material : Object
    {
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }
}
