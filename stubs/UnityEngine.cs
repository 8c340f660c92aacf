// Stand-in for the Unity engine, which no registry serves and which is not rebuilt: only what the
// game's scripts and the example host use. Nothing is drawn, played or simulated: OpenURL, Quit, a
// level load, PlayOneShot and Debug.Log each print one line. Application.Frame runs one frame of the
// player loop that Unity runs for the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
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
		public static List<GameObject> scene = new List<GameObject>();
		public bool active = true;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find (string name)
		{
			return scene.Find(o => o.active && o.name == name);
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent (string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public void SendMessage (string method, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= c.Call(method);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + method + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public AudioSource audio { get { return (AudioSource) GetComponent("AudioSource"); } }
		public GUITexture guiTexture { get { return (GUITexture) GetComponent("GUITexture"); } }

		public Component GetComponent (string type)
		{
			return gameObject.GetComponent(type);
		}

		internal bool Call (string method)
		{
			MethodInfo m = GetType().GetMethod(method, Type.EmptyTypes);
			m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			return m != null;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal static List<(float at, IEnumerator routine)> routines = new List<(float, IEnumerator)>();
		internal bool started;

		public static void print (object message)
		{
			Debug.Log(message);
		}

		public void StartCoroutine_Auto (IEnumerator routine)
		{
			Step(routine);
		}

		// Runs a coroutine up to its next yield and keeps it until that wait has passed.
		internal static void Step (IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((Time.time + ((WaitForSeconds) routine.Current).seconds, routine));
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return GameObject.scene.Select(o => o.GetComponent("Camera")).OfType<Camera>().FirstOrDefault(); } }

		// One world unit is one screen pixel.
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return new Vector3(position.x, position.y, transform.position.z + position.z);
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Collider2D : Behaviour
	{
		public Vector2 size;
	}

	public class Animator : Behaviour
	{
		private Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger (string name, int value)
		{
			integers[name] = value;
		}

		public int GetInteger (string name)
		{
			return integers.GetValueOrDefault(name);
		}
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
			if (!AudioListener.pause)
				Debug.Log("PlayOneShot " + clip.name);
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion
	{
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return Math.Clamp(value, min, max);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
	}

	// The host sets the state of the current frame: where the finger is, whether it is down, and the
	// key pressed.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool touch;
		public static KeyCode key;
		internal static bool touched;

		public static bool GetMouseButtonDown (int button)
		{
			return touch && !touched;
		}

		public static bool GetMouseButton (int button)
		{
			return touch;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return touched && !touch;
		}

		public static bool GetKeyDown (KeyCode code)
		{
			return key == code;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key)
		{
			return ints.GetValueOrDefault(key);
		}

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear();
		}
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint (Vector2 point)
		{
			foreach (GameObject o in GameObject.scene) {
				Collider2D box = o.GetComponent("Collider2D") as Collider2D;
				if (o.active && box != null
				    && Math.Abs(point.x - box.transform.position.x) <= box.size.x / 2
				    && Math.Abs(point.y - box.transform.position.y) <= box.size.y / 2)
					return box;
			}
			return null;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		// The host's build list and the call that builds a level of it in code.
		public static string[] levels;
		public static Action<string> build;
		public static int loadedLevel;
		public static bool isPlaying = true;
		private static string next;

		public static void LoadLevel (string name)
		{
			Console.WriteLine("LoadLevel " + name);
			next = name;
		}

		public static void LoadLevel (int index)
		{
			LoadLevel(levels[index]);
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine("Quit");
			isPlaying = false;
		}

		// One frame: Awake and Start before a behaviour's first Update, Update on each behaviour of
		// each active object, the coroutines whose wait has passed in scaled time, then a level load,
		// whose first frame follows at once, so that no input reaches the new level before it starts.
		public static void Frame ()
		{
			Time.time += Time.timeScale / 60;
			foreach (GameObject o in GameObject.scene.ToArray()) {
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray()) {
					if (!o.active)
						break;
					if (!b.started) {
						b.started = true;
						b.Call("Awake");
						b.Call("Start");
					}
					b.Call("Update");
				}
			}
			foreach (var r in MonoBehaviour.routines.Where(r => r.at <= Time.time).ToArray()) {
				MonoBehaviour.routines.Remove(r);
				MonoBehaviour.Step(r.routine);
			}
			Input.touched = Input.touch;
			Input.key = KeyCode.None;
			if (next != null) {
				GameObject.scene.Clear();
				MonoBehaviour.routines.Clear();
				loadedLevel = Array.IndexOf(levels, next);
				string level = next;
				next = null;
				build(level);
				Frame();
			}
		}
	}
}
