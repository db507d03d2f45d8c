using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the scripts: builds each scene in code, runs the frames, and takes a
/// player's actions from standard input, printing what changes.
/// </summary>
public static class Host {

	static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]> {
		{ "MainMenu", new [] { typeof (MenuManager), typeof (MusicManager), typeof (MenuRikshawSpawner), typeof (LockingManagement) } },
		{ "Showroom", new [] { typeof (RikshawManager), typeof (ScoreManager) } },
		{ "GamePlay", new [] { typeof (VehicleSpawn), typeof (Right), typeof (RCCCarControllerV2), typeof (Animator), typeof (RCCShadowRotConst) } }
	};
	// How many objects a scene holds for each array that a script indexes.
	static readonly Dictionary<string, int> lengths = new Dictionary<string, int> {
		{ "LevelsNo", 14 }, { "LevelLocked", 13 }, { "Rikshwas", 5 }, { "RikshawObject", 5 }, { "panels", 5 }
	};
	static Dictionary<string, string> printed = new Dictionary<string, string> ();

	public static void Main () {
		Load ("MainMenu");
		Print ();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine ()) != null) {
			Console.WriteLine ("> " + line);
			Act (line);
			Print ();
		}
	}

	/// <summary>
	/// Drops the scene and builds the one named, then runs its first frame; a name with no scene is
	/// reported and the scene stays.
	/// </summary>
	public static void Load (string scene) {
		if (!scenes.ContainsKey (scene)) {
			Debug.Log ("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings.");
			return;
		}
		SceneManager.objects.Clear ();
		Application.loadedLevelName = scene;
		Console.WriteLine ("level loaded: " + scene);
		printed.Clear ();
		new GameObject ("AudioListener").AddComponent<AudioListener> ();
		foreach (Type script in scenes[scene]) {
			Place (script);
		}
		if (scene == "GamePlay") {
			// The spawn point, and the car that the steering button and the shadow belong to.
			Transform spawn = GameObject.FindObjectOfType<VehicleSpawn> ().Spawn.transform;
			spawn.position = new Vector3 (12f, 0f, 30f);
			spawn.rotation = Quaternion.Euler (0f, 90f, 0f);
			Transform car = GameObject.FindObjectOfType<RCCCarControllerV2> ().transform;
			car.rotation = Quaternion.Euler (10f, 40f, 20f);
			GameObject.FindObjectOfType<Animator> ().transform.parent = car;
			GameObject.FindObjectOfType<RCCShadowRotConst> ().transform.parent = car;
		}
		SceneManager.Awake ();
		Frame ();
	}

	// An object carrying the script, its fields filled with objects named after them.
	static Component Place (Type script) {
		Component component = new GameObject (script.Name).AddComponent (script);
		if (script == typeof (MusicManager) || script == typeof (RikshawManager)) {
			component.gameObject.AddComponent<AudioSource> ();
		}
		foreach (FieldInfo field in script.GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			if (field.FieldType == typeof (GameObject)) {
				field.SetValue (component, Named (field.Name));
			} else if (field.FieldType == typeof (Text)) {
				GameObject text = Named (field.Name);
				field.SetValue (component, text.GetComponent<Text> () ?? text.AddComponent<Text> ());
			} else if (field.FieldType == typeof (GameObject[]) && lengths.ContainsKey (field.Name)) {
				field.SetValue (component, Enumerable.Range (0, lengths[field.Name]).Select (i => Named (field.Name + "[" + i + "]")).ToArray ());
			}
		}
		return component;
	}

	// The scene's object of that name, or a new one; what a script only ever shows starts hidden.
	static GameObject Named (string name) {
		GameObject named = SceneManager.objects.Find (o => o.name == name);
		if (named == null) {
			named = new GameObject (name);
			named.SetActive (!(new [] { "escape", "panel", "LoadingSplash", "Successfull", "NotEnough", "BuyR" }).Any (name.StartsWith));
		}
		return named;
	}

	/// <summary>
	/// One frame; Escape is held for that frame alone, and a level that a script asked for is loaded
	/// after it.
	/// </summary>
	public static void Frame () {
		SceneManager.Update ();
		Input.heldKeys.Clear ();
		string level = Application.levelToLoad;
		Application.levelToLoad = null;
		if (level != null) {
			Load (level);
		}
	}

	/// <summary>
	/// A player's action, followed by a frame: "Escape"; "down Class" or "up Class", a pointer
	/// pressed on or released from that object; or a button press as Class.Method, with a whole
	/// number where the method takes one.
	/// </summary>
	public static void Act (string line) {
		string[] words = line.Trim ().Split (' ');
		bool pointer = words.Length == 2 && (words[0] == "down" || words[0] == "up");
		string[] names = words[pointer ? 1 : 0].Split ('.');
		MonoBehaviour target = GameObject.FindObjectsOfType<MonoBehaviour> ().FirstOrDefault (b => b.GetType ().Name == names[0]);
		if (words[0] == "Escape") {
			Input.heldKeys.Add (KeyCode.Escape);
		} else if (words[0] == "down" && target is IPointerDownHandler) {
			((IPointerDownHandler) target).OnPointerDown (new PointerEventData ());
		} else if (words[0] == "up" && target is IPointerUpHandler) {
			((IPointerUpHandler) target).OnPointerUp (new PointerEventData ());
		} else {
			MethodInfo method = target == null || pointer || names.Length != 2 ? null : target.GetType ().GetMethod (names[1]);
			int number = 0;
			bool takesNumber = method != null && method.GetParameters ().Select (p => p.ParameterType).SequenceEqual (new [] { typeof (int) });
			if (method == null || method.GetParameters ().Length != (takesNumber ? 1 : 0) || takesNumber && (words.Length < 2 || !int.TryParse (words[1], out number))) {
				Console.WriteLine ("no such action in " + Application.loadedLevelName + ": " + line);
				return;
			}
			method.Invoke (target, takesNumber ? new object[] { number } : null);
		}
		Frame ();
	}

	// What a player would notice: objects shown or hidden, texts, music, listeners, the Animator's
	// "right", and where objects stand that are away from the origin.
	static Dictionary<string, string> State () {
		Dictionary<string, string> state = new Dictionary<string, string> ();
		foreach (GameObject o in SceneManager.objects) {
			state[o.name] = o.activeSelf ? "shown" : "hidden";
			Text text = o.GetComponent<Text> ();
			AudioSource music = o.GetComponent<AudioSource> ();
			AudioListener listener = o.GetComponent<AudioListener> ();
			Animator anim = o.GetComponent<Animator> ();
			if (text != null) {
				state[o.name + " text"] = text.text;
			}
			if (music != null) {
				state[o.name + " music"] = music.state + (music.mute ? ", muted" : "");
			}
			if (listener != null) {
				state[o.name + " listener"] = listener.enabled ? "on" : "off";
			}
			if (anim != null) {
				state[o.name + " \"right\""] = anim.GetBool ("right") ? "on" : "off";
			}
			string stands = "at " + o.transform.position + ", turned " + o.transform.eulerAngles;
			if (stands != "at (0.0, 0.0, 0.0), turned (0.0, 0.0, 0.0)") {
				state[o.name + " stands"] = stands;
			}
		}
		return state;
	}

	static void Print () {
		Dictionary<string, string> now = State ();
		List<KeyValuePair<string, string>> changed = now.Where (e => !printed.ContainsKey (e.Key) || printed[e.Key] != e.Value).ToList ();
		foreach (string value in new [] { "shown", "hidden" }) {
			string names = string.Join (", ", changed.Where (e => e.Value == value).Select (e => e.Key));
			if (names != "") {
				Console.WriteLine ("  " + value + ": " + names);
			}
		}
		foreach (KeyValuePair<string, string> e in changed.Where (e => e.Value != "shown" && e.Value != "hidden")) {
			Console.WriteLine ("  " + e.Key + ": " + e.Value);
		}
		printed = now;
	}
}
