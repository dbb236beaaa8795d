// A plain stand-in for the Unity engine, which is not here: only what src/ and example/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3 { }
    public struct Quaternion { public static Quaternion identity; }
    public class Transform { public Vector3 position; }

    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new() => new T { gameObject = this };
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform = new();
    }

    public class MonoBehaviour : Component
    {
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new GameObject();

        // No frames pass here: the routine runs through at once.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext()) { }
        }

        // Calls a private method, as the engine calls Awake and Start.
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
    }

    public class WaitForSeconds { public WaitForSeconds(float seconds) { } }
    public static class Time { public static float timeScale = 1f; }
    public static class Screen { public static int sleepTimeout; }
    public static class SleepTimeout { public const int NeverSleep = -1; }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    // Kept as key=value lines in PlayerPrefs.txt in the working folder.
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";

        static Dictionary<string, int> Read() => File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new();

        public static bool HasKey(string key) => Read().ContainsKey(key);

        public static int GetInt(string key) => Read().GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(FileName, prefs.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }

    public class Button : Component
    {
        public ButtonClickedEvent onClick = new();

        public class ButtonClickedEvent
        {
            Action listeners;
            public void AddListener(Action call) => listeners += call;
            public void RemoveAllListeners() => listeners = null;
            public void Invoke() => listeners?.Invoke();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Set by the host, which builds the scene.
        public static Action<int> loader;

        public static void LoadScene(int sceneBuildIndex) => loader(sceneBuildIndex);
    }
}

// Stand-ins for the Unity Ads packages, which the script only imports.
namespace UnityEngine.Monetization { }
namespace UnityEngine.Advertisements { }
namespace UnityEngine.Advertisements.Android { }
