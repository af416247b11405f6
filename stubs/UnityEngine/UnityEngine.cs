// Stands in for the Unity engine, which can't be had here. It holds only the members that the
// game's scripts call, written from how they call them, and the few that the host (example/)
// needs to build scenes and step frames. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the engine: the build's scenes by index, the loaded scene's objects and
	/// the frame step.
	/// </summary>
	public static class Engine
	{
		public static Action[] scenes;
		public static List<GameObject> objects = new List<GameObject> ();
		public static bool quit;
		internal static int pending = -1;
		static List<(float due, IEnumerator routine, MonoBehaviour owner, string name)> routines = new List<(float, IEnumerator, MonoBehaviour, string)> ();

		/// <summary>
		/// Drops the scene's objects, coroutines and invokes, then builds the scene of that index.
		/// </summary>
		public static void Load (int index)
		{
			pending = -1;
			objects.Clear ();
			routines.Clear ();
			Application.loadedLevel = index;
			scenes [index] ();
		}

		/// <summary>
		/// One frame: Awake then Start once for each new behaviour on an active object, Update for
		/// each behaviour on an active object, the coroutines and invokes that are due, then a
		/// pending scene load.
		/// </summary>
		public static void Step (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.gameObject.activeSelf && !behaviour.awoken)
				{
					behaviour.awoken = true;
					Send (behaviour, "Awake");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.gameObject.activeSelf && behaviour.awoken && !behaviour.started)
				{
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.gameObject.activeSelf && behaviour.started)
				{
					Send (behaviour, "Update");
				}
			}
			List<(float due, IEnumerator routine, MonoBehaviour owner, string name)> due = routines.FindAll (r => r.due <= Time.time);
			routines.RemoveAll (r => r.due <= Time.time);
			foreach ((float due, IEnumerator routine, MonoBehaviour owner, string name) r in due)
			{
				Resume (r.routine, r.owner, r.name);
			}
			if (pending >= 0)
			{
				Load (pending);
			}
		}

		/// <summary>
		/// Calls a method of the behaviour by its name, private ones too, when it has one, and
		/// returns what it returns.
		/// </summary>
		internal static object Send (MonoBehaviour behaviour, string methodName)
		{
			MethodInfo method = behaviour.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke (behaviour, null);
		}

		/// <summary>
		/// Runs the coroutine to its next yield and, unless it has ended, keeps it until its wait
		/// is over. An invoke has no owner, so stopping coroutines leaves it.
		/// </summary>
		internal static void Resume (IEnumerator routine, MonoBehaviour owner, string name)
		{
			if (routine.MoveNext ())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add ((Time.time + (wait == null ? 0 : wait.seconds), routine, owner, name));
			}
		}

		/// <summary>
		/// Drops the owner's coroutines, or those started under that name when one is given.
		/// </summary>
		internal static void Stop (MonoBehaviour owner, string name)
		{
			routines.RemoveAll (r => r.owner == owner && (name == null || r.name == name));
		}
	}

	public class GameObject
	{
		public string name;
		public string tag;
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return GetComponents<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>
		/// The active object of the loaded scene with that name, or null.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where (o => o.activeSelf && o.tag == tag).ToArray ();
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// Runs the coroutine to its first yield at once; the frame step runs the rest.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Resume (routine, this, null);
		}

		/// <summary>
		/// Starts the coroutine method of that name, private ones too, so that StopCoroutine can
		/// find it by the name.
		/// </summary>
		public void StartCoroutine (string methodName)
		{
			Engine.Resume ((IEnumerator) Engine.Send (this, methodName), this, methodName);
		}

		public void StopCoroutine (string methodName)
		{
			Engine.Stop (this, methodName);
		}

		public void StopAllCoroutines ()
		{
			Engine.Stop (this, null);
		}

		/// <summary>
		/// Calls the method of that name, private ones too, after that many scaled seconds.
		/// </summary>
		public void Invoke (string methodName, float time)
		{
			Engine.Resume (Call (methodName, time), null, null);
		}

		IEnumerator Call (string methodName, float time)
		{
			yield return new WaitForSeconds (time);
			Engine.Send (this, methodName);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
	}

	public class Transform
	{
		public Vector3 eulerAngles;

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			eulerAngles.x += xAngle;
			eulerAngles.y += yAngle;
			eulerAngles.z += zAngle;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Scaled seconds since the game started.
		/// </summary>
		public static float time;
		public static float deltaTime;
		/// <summary>
		/// Global, so it outlives a scene.
		/// </summary>
		public static float timeScale = 1f;
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		/// <summary>
		/// The scene of that build index replaces this one at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Engine.pending = index;
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}

		/// <summary>
		/// There is no browser here, so the address is printed.
		/// </summary>
		public static void OpenURL (string url)
		{
			Console.WriteLine (url);
		}
	}

	/// <summary>
	/// Saves kept in a plain text file, one key=value a line, so that they outlast a run. The file
	/// is read once and written at each change.
	/// </summary>
	public static class PlayerPrefs
	{
		static string path = "saves.txt";
		static Dictionary<string, int> prefs;

		public static string file
		{
			get { return path; }
			set { path = value; prefs = null; }
		}

		static Dictionary<string, int> Read ()
		{
			if (prefs != null)
			{
				return prefs;
			}
			prefs = new Dictionary<string, int> ();
			foreach (string line in File.Exists (path) ? File.ReadAllLines (path) : new string[0])
			{
				string[] pair = line.Split ('=');
				int value;
				if (pair.Length == 2 && int.TryParse (pair [1], out value))
				{
					prefs [pair [0].Trim ()] = value;
				}
			}
			return prefs;
		}

		public static int GetInt (string key)
		{
			int value;
			Read ().TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			Read () [key] = value;
			File.WriteAllLines (path, prefs.Select (p => p.Key + "=" + p.Value));
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		/// <summary>
		/// The keys that the host holds in this frame.
		/// </summary>
		public static HashSet<KeyCode> held = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key)
		{
			return held.Contains (key);
		}
	}

	public class Material
	{
		public string name;
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public class Animator : Component
	{
		/// <summary>
		/// The state that it was last told to play.
		/// </summary>
		public string state;

		public void Play (string stateName)
		{
			state = stateName;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		/// <summary>
		/// The upper bound is left out.
		/// </summary>
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public float fillAmount;
	}
}
