// Stand-in for Unity's engine (UnityEngine), which can't be had here: only the members that the
// menu and the host that builds its scene call. It also runs Unity's player loop for a behaviour,
// on a clock that the host advances frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
		}

		public bool activeSelf { get; private set; } = true;

		public GameObject gameObject => this;

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	/// <summary>
	/// Runs as in Unity's player loop: Start once before the first Update, then each frame Update
	/// and the Invoke calls and coroutines whose scaled time has come. Once a scene loads, this
	/// behaviour's scene is gone: OnDestroy is called and nothing of it runs again.
	/// </summary>
	public class MonoBehaviour : Component
	{
		static readonly List<MonoBehaviour> live = new List<MonoBehaviour> ();
		readonly List<(double at, string method)> invokes = new List<(double, string)> ();
		readonly List<(double at, IEnumerator routine)> coroutines = new List<(double, IEnumerator)> ();
		double clock;
		bool started;

		public MonoBehaviour ()
		{
			live.Add (this);
		}

		public bool isActiveAndEnabled => live.Contains (this);

		internal static void DestroyAll ()
		{
			foreach (MonoBehaviour behaviour in live)
				behaviour.Call ("OnDestroy");
			live.Clear ();
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		public void Invoke (string methodName, float time)
		{
			invokes.Add ((clock + time, methodName));
		}

		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				coroutines.Add ((clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
		}

		/// <summary>
		/// The host's side: one frame of deltaTime seconds, scaled by Time.timeScale.
		/// </summary>
		public void RunFrame (float deltaTime)
		{
			if (!isActiveAndEnabled)
				return;
			if (!started) {
				started = true;
				Call ("Start");
			}
			Call ("Update");
			clock += deltaTime * Time.timeScale;
			foreach (var due in invokes.Where (i => i.at <= clock).OrderBy (i => i.at).ToList ()) {
				invokes.Remove (due);
				if (isActiveAndEnabled)
					Call (due.method);
			}
			foreach (var due in coroutines.Where (c => c.at <= clock).ToList ()) {
				coroutines.Remove (due);
				if (isActiveAndEnabled)
					StartCoroutine (due.routine);
			}
		}

		void Call (string method)
		{
			GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public record struct Color (float r, float g, float b, float a)
	{
		public static Color green => new Color (0, 1, 0, 1);
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine ("log: " + message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("error: " + message);
		}
	}

	public static class Application
	{
		/// <summary>
		/// The scene that LoadLevel loaded last.
		/// </summary>
		public static string loadedLevelName { get; private set; }

		public static void OpenURL (string url)
		{
			Console.WriteLine ("Application: no browser here; would open " + url);
		}

		public static void LoadLevel (string name)
		{
			MonoBehaviour.DestroyAll ();
			loadedLevelName = name;
			Console.WriteLine ("Application: scene '" + name + "' loads");
		}
	}

	/// <summary>
	/// Kept in PlayerPrefs.txt, plain key=value lines in the working directory, so that values last
	/// from one start to the next.
	/// </summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values => values ??= File.Exists (FileName)
			? File.ReadAllLines (FileName).Select (l => l.Split ('=', 2)).Where (p => p.Length == 2).ToDictionary (p => p[0].Trim (), p => p[1].Trim ())
			: new Dictionary<string, string> ();

		public static int GetInt (string key)
		{
			return Values.TryGetValue (key, out string v) && int.TryParse (v, out int i) ? i : 0;
		}

		public static float GetFloat (string key)
		{
			return Values.TryGetValue (key, out string v) && float.TryParse (v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0;
		}

		public static void SetInt (string key, int value)
		{
			Set (key, value.ToString (CultureInfo.InvariantCulture));
		}

		public static void SetFloat (string key, float value)
		{
			Set (key, value.ToString (CultureInfo.InvariantCulture));
		}

		public static void DeleteAll ()
		{
			Values.Clear ();
			File.Delete (FileName);
		}

		static void Set (string key, string value)
		{
			if (Values.TryGetValue (key, out string old) && old == value)
				return;
			Values[key] = value;
			File.WriteAllLines (FileName, Values.Select (p => p.Key + "=" + p.Value));
		}
	}
}
