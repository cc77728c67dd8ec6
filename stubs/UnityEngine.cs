// Stand-in for the Unity engine (UnityEngine): only the members that the game's scripts, the example and
// the tests call. It prints what a player would see and keeps the state that the scripts read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public static class Debug
	{
		public static bool isDebugBuild => true;
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine(message);
	}

	public class MonoBehaviour
	{
		public GameObject gameObject;

		public static void print(object message) => Console.WriteLine(message);

		// Steps the routine to its end; each yield stands for one short frame.
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
				Thread.Sleep(10);
		}
	}

	public class GameObject
	{
		readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public T AddComponent<T>() where T : MonoBehaviour => (T)AddComponent(typeof(T));

		public MonoBehaviour AddComponent(Type type)
		{
			var component = (MonoBehaviour)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Call(component, "Awake", null);
			Call(component, "Start", null);
			return component;
		}

		public T GetComponent<T>() => (T)GetComponent(typeof(T));

		public object GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		// Calls the named method, with its one argument, on each component that has it.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components)
				Call(component, methodName, value);
		}

		static void Call(MonoBehaviour component, string methodName, object value)
		{
			var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class WaitForEndOfFrame { }

	public struct Resolution
	{
		public int width;
		public int height;
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
		public static bool fullScreen = true;
		public static Resolution currentResolution = new Resolution { width = 1080, height = 1920 };

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
			Console.WriteLine("[Screen] resolution " + width + "x" + height + ", fullscreen " + fullscreen);
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		static int frameRate = -1;

		public static int targetFrameRate
		{
			get => frameRate;
			set
			{
				frameRate = value;
				Console.WriteLine("[Application] target frame rate " + value);
			}
		}

		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
	}

	// The stand-in sign-in service: signing in always succeeds.
	public class LocalUser
	{
		public bool authenticated;

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			Console.WriteLine("[Social] signed in");
			callback(true);
		}
	}

	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (localUser.authenticated)
			{
				scores[board] = score;
				Console.WriteLine("[Social] score " + score + " reported to " + board);
			}
			callback(localUser.authenticated);
		}

		public static void ShowAchievementsUI() => Console.WriteLine("[Social] achievements UI opened");

		public static void ShowLeaderboardUI() => Console.WriteLine("[Social] leaderboard UI opened");
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();

		// The host releases a key; GetKeyUp answers true for it until the host ends the frame.
		public static void ReleaseKey(KeyCode key) => released.Add(key);

		public static bool GetKeyUp(KeyCode key) => released.Contains(key);

		public static void EndFrame() => released.Clear();
	}
}
