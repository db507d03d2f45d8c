// Stand-in of the Unity engine: not the engine, only the members that the scripts in src/ call,
// each doing its work plainly, so that the scripts build and run outside Unity. Beside them it
// holds the engine's own part (SceneManager: Awake, Start, Update) and a few fields for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class Object {
		public string name;

		public static implicit operator bool (Object exists) {
			return exists != null;
		}

		public static T FindObjectOfType<T> () where T : Object {
			return FindObjectsOfType<T> ().FirstOrDefault ();
		}

		public static T[] FindObjectsOfType<T> () where T : Object {
			return SceneManager.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<T> ().ToArray ();
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform;
		public bool activeSelf { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			SceneManager.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public Component AddComponent (Type componentType) {
			Component component = (Component) Activator.CreateInstance (componentType);
			component.name = name;
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T AddComponent<T> () where T : Component {
			return (T) AddComponent (typeof (T));
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () where T : Component {
			T found = GetComponent<T> ();
			foreach (GameObject child in SceneManager.objects) {
				if (found == null && child.transform.parent == transform) {
					found = child.transform.GetComponentInChildren<T> ();
				}
			}
			return found;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// The behaviour's method of that name, private or not, as the engine finds it.
		internal MethodInfo Method (string methodName) {
			return GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		public void StartCoroutine (string methodName) {
			MethodInfo method = Method (methodName);
			if (method == null) {
				Debug.Log ("Coroutine '" + methodName + "' couldn't be started!");
			} else {
				((IEnumerator) method.Invoke (this, null)).MoveNext ();
			}
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler (0f, 0f, 0f);
		public Transform parent;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Transform root { get { return parent == null ? this : parent.root; } }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		// Turns by z about Z, then by x about X, then by y about Y, in degrees.
		public static Quaternion Euler (float x, float y, float z) {
			double cx = Math.Cos (x * Math.PI / 360), sx = Math.Sin (x * Math.PI / 360);
			double cy = Math.Cos (y * Math.PI / 360), sy = Math.Sin (y * Math.PI / 360);
			double cz = Math.Cos (z * Math.PI / 360), sz = Math.Sin (z * Math.PI / 360);
			return new Quaternion {
				x = (float) (cy * sx * cz + sy * cx * sz),
				y = (float) (sy * cx * cz - cy * sx * sz),
				z = (float) (cy * cx * sz - sy * sx * cz),
				w = (float) (cy * cx * cz + sy * sx * sz)
			};
		}

		public Vector3 eulerAngles {
			get {
				double sinX = 2.0 * (w * x - y * z), turnY, turnZ = 0;
				if (Math.Abs (sinX) > 0.99999) {
					// Pointing straight up or down: Y and Z turn about the same axis, so Y takes it all.
					sinX = Math.Sign (sinX);
					turnY = Math.Atan2 (2.0 * (w * y - x * z), 1 - 2.0 * (y * y + z * z));
				} else {
					turnY = Math.Atan2 (2.0 * (x * z + w * y), 1 - 2.0 * (x * x + y * y));
					turnZ = Math.Atan2 (2.0 * (x * y + w * z), 1 - 2.0 * (x * x + z * z));
				}
				return new Vector3 (Degrees (Math.Asin (sinX)), Degrees (turnY), Degrees (turnZ));
			}
		}

		static float Degrees (double radians) {
			return (float) Math.Round ((radians * 180 / Math.PI % 360 + 360) % 360, 4) % 360;
		}
	}

	public static class PlayerPrefs {
		static readonly string file = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		static readonly Dictionary<string, object> keys = Read ();

		// What the last Save wrote, a key a line: name, type, value.
		static Dictionary<string, object> Read () {
			Dictionary<string, object> saved = new Dictionary<string, object> ();
			if (File.Exists (file)) {
				foreach (string[] line in File.ReadAllLines (file).Select (l => l.Split ('\t', 3))) {
					saved[line[0]] = line[1] == "int" ? int.Parse (line[2]) : line[2];
				}
			}
			return saved;
		}

		public static int GetInt (string key) {
			object value;
			return keys.TryGetValue (key, out value) && value is int ? (int) value : 0;
		}

		public static void SetInt (string key, int value) {
			keys[key] = value;
		}

		public static string GetString (string key) {
			object value;
			return keys.TryGetValue (key, out value) && value is string ? (string) value : "";
		}

		public static void SetString (string key, string value) {
			keys[key] = value;
		}

		public static void Save () {
			File.WriteAllLines (file, keys.Select (k => k.Key + "\t" + (k.Value is int ? "int" : "string") + "\t" + k.Value));
		}

		public static void DeleteAll () {
			keys.Clear ();
		}
	}

	public static class Application {
		// Set by the host: the scene that is loaded, and the one a script asked for this frame.
		public static string loadedLevelName;
		public static string levelToLoad;
		public static bool quitRequested;
		public static string openedURL;

		public static void LoadLevel (string name) {
			levelToLoad = name;
		}

		public static void Quit () {
			quitRequested = true;
			Console.WriteLine ("quitting");
		}

		public static void OpenURL (string url) {
			openedURL = url;
			Console.WriteLine ("page opened: " + url);
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		// Keys that the host holds down.
		public static readonly List<KeyCode> heldKeys = new List<KeyCode> ();

		public static bool GetKey (KeyCode key) {
			return heldKeys.Contains (key);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public class AudioSource : Behaviour {
		public bool mute;
		// "playing", "paused" or "stopped", for the host to show.
		public string state = "stopped";

		public bool isPlaying { get { return state == "playing"; } }

		public void Play () {
			state = "playing";
		}

		public void Pause () {
			if (isPlaying) {
				state = "paused";
			}
		}

		public void Stop () {
			state = "stopped";
		}
	}

	public class AudioListener : Behaviour {
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool (string name) {
			bool value;
			return bools.TryGetValue (name, out value) && value;
		}
	}

	public static class Resources {
		// A prefab is a file under Resources beside the program; the asset it gives is in no scene.
		public static Object Load (string path, Type systemTypeInstance) {
			if (!File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".prefab"))) {
				return null;
			}
			GameObject asset = new GameObject (Path.GetFileName (path));
			SceneManager.objects.Remove (asset);
			return asset;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}

namespace UnityEngine.EventSystems {

	public class PointerEventData {
	}

	public interface IPointerDownHandler {
		void OnPointerDown (PointerEventData eventData);
	}

	public interface IPointerUpHandler {
		void OnPointerUp (PointerEventData eventData);
	}
}

namespace UnityEngine.SceneManagement {

	// The loaded scene's objects, and the engine's calls to their behaviours.
	public static class SceneManager {
		public static readonly List<GameObject> objects = new List<GameObject> ();

		static List<MonoBehaviour> Behaviours () {
			return Object.FindObjectsOfType<MonoBehaviour> ().Where (b => b.enabled).ToList ();
		}

		// Once the scene's objects and fields are in place.
		public static void Awake () {
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour> ()) {
				behaviour.Method ("Awake")?.Invoke (behaviour, null);
			}
		}

		// One frame: Start for the behaviours that haven't had it, then Update.
		public static void Update () {
			foreach (MonoBehaviour behaviour in Behaviours ().Where (b => !b.started)) {
				behaviour.started = true;
				behaviour.Method ("Start")?.Invoke (behaviour, null);
			}
			foreach (MonoBehaviour behaviour in Behaviours ()) {
				behaviour.Method ("Update")?.Invoke (behaviour, null);
			}
		}
	}
}
