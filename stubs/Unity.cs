// Stand-ins for Unity, Appodeal, Google Analytics and iTween: each logs what it would show or send.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace UnityEngine
{
    public class SerializeField : Attribute { }
    public class WaitForSeconds(float seconds) { public float seconds = seconds; }
    public class GameObject(string name)
    {
        public string name = name;
        public GameObject gameObject => this;
        public void SetActive(bool value) => Debug.Log(name + (value ? " shown" : " hidden"));
    }
    public class MonoBehaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            // Only a WaitForSeconds yield resumes the routine, after its delay on the simulated
            // clock; any other yielded value, such as null, which Unity resumes on the next frame,
            // ends the routine here.
            if (routine.MoveNext() && routine.Current is WaitForSeconds wait) Player.After(wait.seconds, () => StartCoroutine(routine));
        }
        public void Invoke(string methodName, float time) => Player.After(time, () => SendMessage(methodName));
        /// <summary>
        /// A method name the type lacks makes GetMethod give null and this call throw, where
        /// Unity's SendMessage logs an error instead.
        /// </summary>
        public void SendMessage(string methodName) => GetType().GetMethod(methodName, Player.Members).Invoke(this, null);
    }
    public static class Debug { public static void Log(string message) => Console.WriteLine($"{Player.clock}s {message}"); }
    public static class Application { public static void Quit() => Environment.Exit(0); }
}
namespace UnityEngine.SceneManagement
{
    public class Scene { public string name; }
    public static class SceneManager
    {
        static Scene active = new();
        public static Scene GetActiveScene() => active;
        public static void LoadScene(string name)
        {
            active.name = name;
            Debug.Log(name + " loaded");
            Player.Load();
        }
    }
}
namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 1, BANNER = 2, BANNER_BOTTOM = 4;
        public static void initialize(string appKey, int adTypes) => Debug.Log("Appodeal key " + appKey);
        public static void show(int adType) => Debug.Log(adType == INTERSTITIAL ? "Interstitial" : "Banner");
    }
}
public class GoogleAnalytics
{
    public static GoogleAnalytics instance = new();
    public void LogEvent(string category, string action) => Debug.Log(category + "/" + action);
}
public class iTween
{
    public enum LoopType { loop }
    public static object[] Hash(params object[] pairs) => pairs;
    public static void RotateBy(GameObject target, object[] pairs) => Debug.Log(target.name + " rotates " + string.Join(" ", pairs));
}
// The Unity player: a simulated clock and its waits, the scene's load, and the arguments.
public static class Player
{
    public const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    public static float clock;
    static PriorityQueue<Action, float> waits = new();
    static GameManager manager;
    public static void After(float seconds, Action then) => waits.Enqueue(then, clock + seconds);
    public static void Load()
    {
        waits.Clear();
        manager = new GameManager { appKey = "app-key", appodealDelay = 3 };
        foreach (var name in new[] { "LoadArrows", "LoadPanel" }) typeof(GameManager).GetField(name, Members).SetValue(manager, new GameObject(name));
        manager.SendMessage("Start");
    }
    public static void Main(string[] args)
    {
        SceneManager.LoadScene("Game");
        foreach (var arg in args)
            if (float.TryParse(arg, out var seconds))
            {
                var end = clock + seconds;
                while (waits.TryPeek(out _, out var due) && due <= end)
                {
                    clock = due;
                    waits.Dequeue()();
                }
                clock = end;
            }
            else manager.SendMessage(arg);
    }
}
