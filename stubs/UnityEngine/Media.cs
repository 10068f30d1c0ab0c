// Stand-in for the Unity engine (not the engine itself): sprites, animation, sound and the
// Android bridge. Art and sound are blank: each asset carries only its name.
using System;

namespace UnityEngine
{
    public sealed class Sprite : Object
    {
    }

    public sealed class RuntimeAnimatorController : Object
    {
    }

    public sealed class AudioClip : Object
    {
        public float length = 1f;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    /// <summary>Keeps the name of the state last played.</summary>
    public sealed class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public string state = "";

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    /// <summary>A clip plays for its length in real time.</summary>
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        float playedAt = float.NegativeInfinity;

        public bool isPlaying
        {
            get { return clip != null && Time.realtimeSinceStartup - playedAt < clip.length; }
        }

        /// <summary>Seconds into the clip, 0 when it isn't playing.</summary>
        public float time
        {
            get { return isPlaying ? Time.realtimeSinceStartup - playedAt : 0f; }
        }

        public void Play()
        {
            playedAt = Time.realtimeSinceStartup;
        }
    }

    /// <summary>There is no Java machine off Android: a call fails.</summary>
    public class AndroidJavaObject
    {
        public T Call<T>(string methodName, params object[] args)
        {
            throw new PlatformNotSupportedException("no Java on this platform: " + methodName);
        }

        public void Call(string methodName, params object[] args)
        {
            throw new PlatformNotSupportedException("no Java on this platform: " + methodName);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>Named by the ad library's files; nothing of it is called.</summary>
    public interface ISocialPlatform
    {
    }
}
