// Stand-in for the Unity engine and Unity Ads: no sound plays, no ad network is reached.
// A Transform also stands for its game object: it holds the components and the named children.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Sprite { }

    public class Component
    {
        public Transform transform;
        public T GetComponent<T>() where T : Component => transform.GetComponent<T>();
        /// <summary>
        /// Calls the method only on this component and throws if none exists, whereas Unity calls
        /// it on each script of the game object.
        /// </summary>
        public void SendMessage(string name) =>
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
    }

    public class Transform
    {
        public List<Component> components = new();
        public Dictionary<string, Transform> children = new();
        /// <summary>
        /// An unknown name throws here, whereas Unity's Find returns null.
        /// </summary>
        public Transform Find(string name) => children[name];
        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
        public T Add<T>(T component) where T : Component { component.transform = this; components.Add(component); return component; }
        public T Add<T>(string child, T component) where T : Component => (children[child] = new Transform()).Add(component);
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Log(message);
    }

    public class AudioSource : Component
    {
        public float pitch = 1, time, length;
        public bool mute, isPlaying;
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;

        public void PlayOn(float seconds)
        {
            if (!isPlaying) return;
            time += seconds * pitch;
            if (time >= length)
            {
                time = 0;
                isPlaying = false;
            }
        }
    }

    public class AudioLowPassFilter : Component { public float cutoffFrequency; }
}

namespace UnityEngine.UI
{
    public class Image : Component { public Sprite sprite; }

    public class Slider : Component
    {
        public float minValue, maxValue;
        public Action onValueChanged;
        float current;
        public float value
        {
            get => current;
            set { current = Math.Clamp(value, minValue, maxValue); onValueChanged?.Invoke(); }
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions { public Action<ShowResult> resultCallback; }

    public static class Advertisement
    {
        public static bool ready = true;
        public static ShowResult result = ShowResult.Finished;
        public static bool IsReady(string placementId) => ready;
        /// <summary>
        /// Ignores the placement and reports the set result at once, with no ad shown.
        /// </summary>
        public static void Show(string placementId, ShowOptions options) => options.resultCallback(result);
    }
}
