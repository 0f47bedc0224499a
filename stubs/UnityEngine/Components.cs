// Stand-in for the Unity components the scripts use: Camera, colliders, audio, trail, particles, animator, and WWW/AssetBundle
// (these two only so that the Android branch compiles). Renderers draw nothing: what they show is kept as plain state.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        /// <summary>
        /// Fixed at 1280 by 720 in this stub. In Unity these come from the screen or target the
        /// camera renders to.
        /// </summary>
        public int pixelWidth = 1280;
        public int pixelHeight = 720;

        public static Camera main => Engine.InScene<Camera>().FirstOrDefault();

        float UnitsPerPixel => 2 * orthographicSize / pixelHeight;

        public Vector3 ScreenToWorldPoint(Vector3 p) =>
            transform.position + new Vector3((p.x - pixelWidth / 2f) * UnitsPerPixel, (p.y - pixelHeight / 2f) * UnitsPerPixel, p.z);

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 d = p - transform.position;
            return new Vector3(d.x / UnitsPerPixel + pixelWidth / 2f, d.y / UnitsPerPixel + pixelHeight / 2f, d.z);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class Collider2D : Behaviour
    {
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal float WorldRadius => radius * Math.Max(Math.Abs(transform.lossyScale.x), Math.Abs(transform.lossyScale.y));

        internal bool Contains(Vector3 p)
        {
            Vector3 d = p - transform.position;
            return d.x * d.x + d.y * d.y <= WorldRadius * WorldRadius;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;

        /// <summary>
        /// Nothing is heard here; the clip's name is printed. The flag stays true until Stop,
        /// unlike Unity, where it turns false once a non-looping clip ends.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play() => Sound(clip);
        public void PlayOneShot(AudioClip oneShot) => Sound(oneShot);
        public void Stop() => isPlaying = false;

        void Sound(AudioClip played)
        {
            Console.WriteLine("sound: " + played?.name);
            isPlaying = true;
        }
    }

    public class TrailRenderer : Component
    {
        public float time = 5;
    }

    public class ParticleSystem : Component
    {
        public bool isStopped { get; private set; }
        public int particleCount { get; private set; } = 1;

        public void Clear() => particleCount = 0;
        public void Stop() => isStopped = true;
    }

    public class Animator : Behaviour
    {
        // The state last played, -1 before any.
        public int playedState { get; private set; } = -1;

        public void Play(int stateNameHash) => playedState = stateNameHash;
    }

    public class AssetBundle : Object
    {
        public Object mainAsset;
    }

    public class WWW
    {
        /// <summary>
        /// The url is ignored in this stub, and the bundle returned is empty.
        /// </summary>
        public WWW(string url)
        {
        }

        public AssetBundle assetBundle { get; } = new AssetBundle();
    }
}
