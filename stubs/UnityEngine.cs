// Stand-in for the Unity engine, which no registry serves and which is not rebuilt: only the
// members that the game's scripts, the other stand-ins and the start call, each doing the part of
// the engine that the scripts rely on. Engine, at the end, is this stand-in's own driver: the
// frames (60 a second), the scene loads and the pointer, for the start to call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// Carried out at the end of the frame.
		public static void Destroy (Object obj)
		{
			Engine.destroyed.Add (obj);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			foreach (Component component in source.components.Where (c => !(c is Transform))) {
				Component clone = (Component)component.MemberwiseClone ();
				clone.gameObject = copy;
				if (clone is MonoBehaviour)
					((MonoBehaviour)clone).started = false;
				copy.components.Add (clone);
			}
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			return copy;
		}

		// The components of that type on active objects.
		public static Object[] FindObjectsOfType (Type type)
		{
			return Engine.objects.Where (o => o.activeSelf).SelectMany (o => o.components).Where (type.IsInstanceOfType).ToArray ();
		}

		public static void DontDestroyOnLoad (Object target)
		{
			Engine.kept.Add ((GameObject)target);
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get; private set; }

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }

		// Active objects only.
		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.activeSelf && o.name == name);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (!components.Any (c => required.type.IsInstanceOfType (c)))
					AddComponent (required.type);
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T> ().ToArray ();
		}

		// Calls the method of that name, private ones too, on each MonoBehaviour of this object.
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToArray ())
				Engine.Call (behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	// Nothing has a parent here, so localPosition is position.
	public class Transform : Component
	{
		public Vector3 position { get; set; }

		public Vector3 localPosition { get { return position; } set { position = value; } }

		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);

		public Vector3 eulerAngles { get; set; }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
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

		public float this [int index] {
			get { return index == 0 ? x : index == 1 ? y : z; }
			set {
				if (index == 0)
					x = value;
				else if (index == 1)
					y = value;
				else
					z = value;
			}
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString ()
		{
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:0.####}, {1:0.####}, {2:0.####})", x, y, z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	// Only the identity rotation is used.
	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public enum KeyCode
	{
		Escape
	}

	// The plainest mapping: a screen point is the world point of the same x and y.
	public class Camera
	{
		public static Camera main { get; } = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey (KeyCode key)
		{
			return Engine.keys.Contains (key);
		}
	}

	// Prints each change of the cursor.
	public static class Screen
	{
		static bool cursorShown = true;

		public static bool showCursor {
			get { return cursorShown; }
			set {
				if (value != cursorShown)
					Console.WriteLine (value ? "cursor shows" : "cursor hides");
				cursorShown = value;
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60; } }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Carried out at the end of the frame.
		public static void LoadLevel (int index)
		{
			Engine.levelToLoad = index;
		}

		public static void Quit ()
		{
			Console.WriteLine ("the game quits");
			Engine.quit = true;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("open URL " + url);
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play ()
		{
			Console.WriteLine ("sound " + name + " plays");
		}

		public void Stop ()
		{
			Console.WriteLine ("sound " + name + " stops");
		}
	}

	public class ParticleSystem : Component
	{
		public void Play ()
		{
			Console.WriteLine ("particles " + name + " play");
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder { get; set; }
	}

	public class BoxCollider : Component
	{
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent (Type type)
		{
			this.type = type;
		}
	}

	// The stand-in's driver, not the engine's API: the start builds the scenes through buildScene,
	// then runs frames and moves the pointer.
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<GameObject> kept = new List<GameObject> ();
		internal static List<Object> destroyed = new List<Object> ();
		internal static int levelToLoad = -1;
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static bool quit;
		public static Action<int> buildScene;
		static GameObject held;
		static bool pressed, released;

		public static IEnumerable<GameObject> Objects { get { return objects; } }

		// Starts afresh on the scene of that build index.
		public static void Begin (int level)
		{
			objects.Clear ();
			kept.Clear ();
			destroyed.Clear ();
			keys.Clear ();
			pressed = released = quit = false;
			levelToLoad = -1;
			Screen.showCursor = true;
			Load (level);
		}

		static void Load (int level)
		{
			objects.RemoveAll (o => !kept.Contains (o));
			held = null;
			Application.loadedLevel = level;
			buildScene (level);
			Console.WriteLine ("scene " + level + " loaded");
		}

		// The pointer goes down on an active object of that name, where that object stands.
		public static bool Press (string name)
		{
			held = GameObject.Find (name);
			if (held != null) {
				Input.mousePosition = held.transform.position;
				pressed = true;
			}
			return held != null;
		}

		public static void Move (float x, float y)
		{
			Input.mousePosition = new Vector3 (x, y, 0);
		}

		public static void Release ()
		{
			released = held != null;
		}

		// Start once before the first Update, pointer messages, Update, then what was destroyed (with
		// OnDestroy) and the scene load asked for.
		public static void Frame ()
		{
			foreach (MonoBehaviour behaviour in Running ())
				StartOnce (behaviour);
			if (held != null && held.activeSelf) {
				if (pressed)
					held.SendMessage ("OnMouseDown");
				else if (!released)
					held.SendMessage ("OnMouseDrag");
				if (released)
					held.SendMessage ("OnMouseUp");
			}
			if (released)
				held = null;
			pressed = released = false;
			foreach (MonoBehaviour behaviour in Running ()) {
				StartOnce (behaviour);
				if (behaviour.enabled && behaviour.gameObject.activeSelf)
					Call (behaviour, "Update", null);
			}
			foreach (Object obj in destroyed) {
				if (obj is GameObject) {
					objects.Remove ((GameObject)obj);
					((GameObject)obj).SendMessage ("OnDestroy");
				} else {
					((Component)obj).gameObject.components.Remove ((Component)obj);
					if (obj is MonoBehaviour)
						Call ((MonoBehaviour)obj, "OnDestroy", null);
				}
			}
			destroyed.Clear ();
			if (levelToLoad >= 0) {
				int level = levelToLoad;
				levelToLoad = -1;
				Load (level);
			}
		}

		static List<MonoBehaviour> Running ()
		{
			return objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<MonoBehaviour> ().Where (b => b.enabled).ToList ();
		}

		static void StartOnce (MonoBehaviour behaviour)
		{
			if (!behaviour.started && behaviour.enabled && behaviour.gameObject.activeSelf) {
				behaviour.started = true;
				Call (behaviour, "Start", null);
			}
		}

		internal static void Call (MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : new[] { value }, null);
		}
	}
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.SceneManagement
{
}
