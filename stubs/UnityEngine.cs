// Stand-in for the Unity engine: only what the game's scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Does nothing here; Unity keeps the target alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) { }
	}

	public class GameObject : Object {
		public string tag;
		public bool activeInHierarchy { get; private set; } = true;
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();

		public void SetActive (bool value) { activeInHierarchy = value; }

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			Call (component, "Awake", null);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.Find (c => c is T) as T;
		}

		public void SendMessage (string methodName, object value = null) {
			// Methods that no component has are skipped silently, whereas Unity's default logs an
			// error when no receiver exists.
			foreach (Component component in components.ToArray ())
				Call (component, methodName, value);
		}

		static void Call (Component component, string methodName, object value) {
			MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			method?.Invoke (component, method.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component { }
	public class Collider : Component { }
	public class Rigidbody : Component { public float drag; }
	public class MeshFilter : Component { public Mesh mesh; }

	public class Mesh {
		/// <summary>
		/// These are plain arrays that callers edit in place; Unity's Mesh.vertices returns a copy,
		/// so there such edits need reassignment.
		/// </summary>
		public Vector3[] vertices, normals;
		public int vertexCount => vertices.Length;
	}

	public class Transform {
		public Vector3 position;
		/// <summary>
		/// Only adds position; Unity also applies rotation and scale.
		/// </summary>
		public Vector3 TransformPoint (Vector3 point) => point + position;
		public Vector3 InverseTransformPoint (Vector3 point) => point - position;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator / (Vector3 a, float d) => new Vector3 (a.x / d, a.y / d, a.z / d);
		public static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public float magnitude => MathF.Sqrt (Dot (this, this));
		public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Color {
		public float r, g, b;
		public Color (float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
		public static Color red = new Color (1, 0, 0), green = new Color (0, 1, 0), blue = new Color (0, 0, 1);
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static KeyCode? keyDown;
		public static bool GetKeyDown (KeyCode key) => keyDown == key;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; Console.WriteLine ("play " + gameObject.tag); }
		public void Stop () { isPlaying = false; Console.WriteLine ("stop " + gameObject.tag); }
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();
		public static int GetInt (string key, int defaultValue) => values.GetValueOrDefault (key, defaultValue);
		public static void SetInt (string key, int value) { values[key] = value; }
		/// <summary>
		/// Writes nothing; the values live only in memory for the process.
		/// </summary>
		public static void Save () { }
	}

	public static class Application {
		public static void LoadLevel (string name) => SceneManagement.SceneManager.LoadScene (name);
		public static void OpenURL (string url) => Console.WriteLine ("open " + url);
		public static void Quit () => Console.WriteLine ("quit");
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute (string header) { } }
	public class TooltipAttribute : Attribute { public TooltipAttribute (string tooltip) { } }
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (string sceneName) => Console.WriteLine ("load " + sceneName);
	}
}
