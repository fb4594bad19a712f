// Stand-in for the Unity 4 engine, which is not rebuilt: the members used here, doing plainly what Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3 {
	public float x, y, z;
	public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 zero => new Vector3();
	public static Vector3 up => new Vector3(0, 1, 0);
	public float sqrMagnitude => x * x + y * y + z * z;
	public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public override string ToString () => $"({x:F1}, {y:F1}, {z:F1})";
}

// Holds Euler angles in degrees, each wrapped into 0 to 360.
public struct Quaternion {
	public Vector3 eulerAngles;
	public static Quaternion identity => new Quaternion();
	public static Quaternion Euler (Vector3 e) => new Quaternion { eulerAngles = new Vector3(Mathf.Repeat(e.x, 360), Mathf.Repeat(e.y, 360), Mathf.Repeat(e.z, 360)) };
}

public struct Rect {
	public float x, y, width, height;
	public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public bool Contains (Vector3 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
}

public static class Mathf {
	public static float Repeat (float t, float length) => t - (float)Math.Floor(t / length) * length;
}

public struct Ray {
	public Vector3 origin;
}

public struct RaycastHit {
	public Transform transform;
}

public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

public struct Touch {
	public Vector3 position;
	public TouchPhase phase;
}

public class Object {
	public string name;

	/// <summary>
	/// The copy is always active, whatever the state of the source, and its components are shallow
	/// member copies; Unity keeps the inactive state and remaps references within the copied
	/// object.
	/// </summary>
	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		GameObject source = (GameObject)original;
		GameObject copy = new GameObject(source.name + "(Clone)");
		copy.tag = source.tag;
		foreach (Component part in source.components.Where(c => !(c is Transform))) {
			Component partCopy = (Component)part.MemberwiseClone();
			partCopy.gameObject = copy;
			copy.components.Add(partCopy);
		}
		copy.transform.position = position;
		copy.transform.localRotation = rotation;
		return copy;
	}

	/// <summary>
	/// Removes at once and only GameObjects; Unity defers destruction to the end of the frame and
	/// also destroys components.
	/// </summary>
	public static void Destroy (Object obj) { GameObject.scene.Remove(obj as GameObject); }
	public static void DontDestroyOnLoad (Object target) { ((GameObject)target).keep = true; }
}

public class GameObject : Object {
	public static List<GameObject> scene = new List<GameObject>();
	public string tag = "Untagged";
	public bool activeSelf { get; private set; } = true;
	internal bool keep;
	internal List<Component> components = new List<Component>();

	public GameObject (string name) {
		this.name = name;
		AddComponent<Transform>();
		scene.Add(this);
	}

	public Transform transform => GetComponent<Transform>();

	/// <summary>
	/// Turning an object on sends no OnEnable, unlike Unity.
	/// </summary>
	public void SetActive (bool value) {
		if (activeSelf && !value) {
			foreach (Behaviour behaviour in components.OfType<Behaviour>().Where(b => b.enabled)) {
				behaviour.Send("OnDisable");
			}
		}
		activeSelf = value;
	}

	public T AddComponent<T> () where T : Component, new() {
		T part = new T();
		part.gameObject = this;
		components.Add(part);
		return part;
	}

	public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();
	public static GameObject FindGameObjectWithTag (string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
	public static GameObject[] FindGameObjectsWithTag (string tag) => scene.Where(g => g.activeSelf && g.tag == tag).ToArray();
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
	public GUITexture guiTexture => GetComponent<GUITexture>();
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();
}

public class Behaviour : Component {
	public bool enabled = true;
	internal bool started;

	// Found by name whatever its access; a throw is logged and the frame goes on.
	internal void Send (string message) {
		try {
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(this, null);
		}
		catch (TargetInvocationException e) {
			Console.Error.WriteLine(e.InnerException);
		}
	}
}

public class MonoBehaviour : Behaviour {
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion localRotation;
	public Vector3 localPosition { get { return position; } set { position = value; } }
	public void Rotate (float x, float y, float z) { localRotation = Quaternion.Euler(localRotation.eulerAngles + new Vector3(x, y, z)); }
}

public class Rigidbody : Component {
	/// <summary>
	/// Nothing integrates this velocity; in Unity the physics step moves the body.
	/// </summary>
	public Vector3 velocity;
}

public class GUIText : Component {
	public string text;
}

public class Texture2D : Object {
}

public class GUITexture : Component {
	public Texture2D texture;
	public Rect pixelInset;
	public bool HitTest (Vector3 screenPosition) => pixelInset.Contains(screenPosition);
}

public class SphereCollider : Component {
	public float radius;

	internal bool Covers (Vector3 point) {
		Vector3 toCentre = transform.position - point;
		return toCentre.z >= 0 && toCentre.x * toCentre.x + toCentre.y * toCentre.y <= radius * radius;
	}
}

// Orthographic, looking along +z, one screen pixel to one world unit.
public class Camera : Component {
	/// <summary>
	/// With no object tagged MainCamera this throws, where Unity gives null.
	/// </summary>
	public static Camera main => GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();

	public Ray ScreenPointToRay (Vector3 position) => new Ray { origin = transform.position + new Vector3(position.x - Screen.width / 2, position.y - Screen.height / 2, 0) };
}

public static class Physics {
	public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
		// Takes the first covering collider in scene order, where Unity reports the nearest hit.
		SphereCollider hit = GameObject.scene.Where(g => g.activeSelf).Select(g => g.GetComponent<SphereCollider>()).FirstOrDefault(s => s != null && s.Covers(ray.origin));
		hitInfo = new RaycastHit { transform = hit?.transform };
		return hit != null;
	}
}

public static class Screen {
	public const int width = 800, height = 480;
}

public static class Time {
	public const float deltaTime = 0.02f;
}

public static class Input {
	public static Touch[] touches = { };
	public static Vector3 acceleration;
	public static int touchCount => touches.Length;
	public static Touch GetTouch (int index) => touches[index];
	/// <summary>
	/// Keys never read as down and axes are always zero here.
	/// </summary>
	public static bool GetKeyDown (string name) => false;
	public static float GetAxis (string axisName) => 0;
}

public static class GUI {
	public static bool Button (Rect position, string text) => Input.touches.Any(t => t.phase == TouchPhase.Ended && position.Contains(new Vector3(t.position.x, Screen.height - t.position.y, 0)));
}

public static class PlayerPrefs {
	static Dictionary<string, object> values = new Dictionary<string, object>();
	public static void SetString (string key, string value) { values[key] = value; }
	public static string GetString (string key) => values.GetValueOrDefault(key) as string ?? "";
	public static void SetInt (string key, int value) { values[key] = value; }
	public static int GetInt (string key) => values.GetValueOrDefault(key) as int? ?? 0;
	/// <summary>
	/// Does nothing, so values live only in memory for the run, unlike Unity, which writes them to
	/// storage.
	/// </summary>
	public static void Save () { }
}

public static class Application {
	public static string loadedLevelName;
	public static bool quitCalled;
	internal static int levelToLoad = -1;
	public static void LoadLevel (int index) { levelToLoad = index; }
	public static void Quit () { quitCalled = true; }
}

// The player loop: the levels, set by the start, and one frame a call.
public static class Player {
	public static string[] levelNames;
	public static Action[] levelBuilds;

	public static void Frame (Touch[] touches) {
		if (Application.levelToLoad >= 0) {
			GameObject.scene.RemoveAll(g => !g.keep);
			Application.loadedLevelName = levelNames[Application.levelToLoad];
			levelBuilds[Application.levelToLoad]();
			Application.levelToLoad = -1;
		}
		Input.touches = touches;
		foreach (string message in new string[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" }) {
			foreach (Behaviour behaviour in GameObject.scene.SelectMany(g => g.components.OfType<Behaviour>()).ToList()) {
				if (behaviour.enabled && behaviour.gameObject.activeSelf) {
					if (!behaviour.started) {
						behaviour.started = true;
						behaviour.Send("Awake");
						behaviour.Send("Start");
					}
					behaviour.Send(message);
				}
			}
		}
	}
}
