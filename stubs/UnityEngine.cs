// A plain stand-in for the Unity engine: the members the scripts call, and the host's Time.RunFrame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// A component leaves its object; an object leaves the scene.
		public static void Destroy(Object obj)
		{
			// Removal happens at once in this stub, so a later Find in the same frame no longer
			// sees the object; Unity delays Destroy until the end of the current frame.
			if(obj is Component component)
				component.gameObject.components.Remove(component);
			else if(GameObject.scene.Remove(obj as GameObject))
				Debug.Log(obj.name + ": gone from the scene");
		}
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find(string name) => scene.Find(o => o.name == name);
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		public AudioSource audio => GetComponent<AudioSource>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// Calls the method of that name, private ones too, on each of the object's scripts.
		public void SendMessage(string methodName, object value = null)
		{
			foreach(MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
				script.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal void Call(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			object[] args = method?.GetParameters().Select(p => Convert.ChangeType(value, p.ParameterType)).ToArray();
			// A script without the named method is skipped silently here, while Unity's
			// SendMessage reports an error when no script on the object has a receiver.
			method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// The stub keeps angles exactly as added, so -20 stays -20, whereas Unity's eulerAngles
		/// reads back in the range 0 to 360.
		/// </summary>
		public Vector3 position, eulerAngles;

		public void Rotate(Vector3 angles) => eulerAngles = eulerAngles + angles;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
	}

	// Orthographic: 64 screen pixels to a world unit, screen pixel (480, 320) at world (0, 0).
	public class Camera
	{
		public static Camera main = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3((p.x - 480) / 64, (p.y - 320) / 64, p.z);
	}

	public enum KeyCode { None, Escape }

	// Set by the host; a key is held for one frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static KeyCode keyHeld;

		public static bool GetKey(KeyCode key) => key == keyHeld;
	}

	public static class Screen
	{
		static bool cursor = true;

		public static bool showCursor { get => cursor; set { cursor = value; Debug.Log(value ? "cursor shown" : "cursor hidden"); } }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	// Records the level; no scene is loaded.
	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(int level) => Debug.Log("level " + (loadedLevel = level) + " loaded");
	}

	public class Collider : Component {}
	public class BoxCollider : Collider {}

	public class AudioSource : Behaviour
	{
		public void Play() => Debug.Log(gameObject.name + ": sound played");
	}

	public class ParticleSystem : Component
	{
		public void Play() => Debug.Log(gameObject.name + ": particles played");
	}

	public class RequireComponent : Attribute { public RequireComponent(Type type) {} }

	public static class Time
	{
		public static float deltaTime;

		// Start once on each new script, then Update on each enabled one.
		public static void RunFrame(float seconds)
		{
			deltaTime = seconds;
			MonoBehaviour[] scripts = GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => s.enabled).ToArray();
			foreach(MonoBehaviour script in scripts.Where(s => !s.started))
			{
				script.started = true;
				script.Call("Start");
			}
			foreach(MonoBehaviour script in scripts)
				script.Call("Update");
			Input.keyHeld = KeyCode.None;
		}
	}
}
