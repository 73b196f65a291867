// Stand-in for the Unity engine: the members this game calls and the engine's frame loop.
// There is no speaker: AudioSource writes the clip it plays.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeFieldAttribute : Attribute
    {
    }

    public class Object
    {
        public string name;
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("AudioSource plays " + clip.name);
        }
    }

    public record struct Vector2(float x, float y);

    public class GameObject
    {
        /// <summary>
        /// localScale sits on GameObject in this stub; in Unity it belongs to the Transform.
        /// </summary>
        public Vector2 localScale = new Vector2(1, 1);

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public static class Random
    {
        public static int Range(int minInclusive, int maxExclusive)
        {
            return System.Random.Shared.Next(minInclusive, maxExclusive);
        }
    }

    public static class Time
    {
        /// <summary>
        /// deltaTime is a fixed 0.1 seconds in this stub, unlike Unity, where it is the measured
        /// length of the last frame.
        /// </summary>
        public const float deltaTime = 0.1f;
    }

    public class MonoBehaviour
    {
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

        private bool started;

        public MonoBehaviour()
        {
            behaviours.Add(this);
        }

        // Start once for each new behaviour, then Update for each, as the engine calls them.
        public static void RunFrame()
        {
            for (int i = 0; i < behaviours.Count; i++)
            {
                if (!behaviours[i].started)
                {
                    behaviours[i].started = true;
                    behaviours[i].Call("Start");
                }
                behaviours[i].Call("Update");
            }
        }

        private void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }

    public class Image
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    internal static class SceneManager
    {
    }
}
