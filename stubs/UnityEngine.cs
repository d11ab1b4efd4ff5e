// Stand-in for the Unity engine: only the members that the scripts and Game.cs call. It draws nothing; Application.Frame plays one frame of the engine's loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { Escape = 27, P = 112 }
public enum SendMessageOptions { DontRequireReceiver }
public class Texture {}
public record WaitForSeconds (float seconds);
public record struct Rect (float x, float y, float width, float height);
public struct RaycastHit { public Collider collider; }

public record struct Vector3 (float x, float y, float z) {
	public static Vector3 forward => new (0, 0, 1);
	public static Vector3 operator - (Vector3 a) => new (-a.x, -a.y, -a.z);
	public static Vector3 operator - (Vector3 a, Vector3 b) => new (a.x - b.x, a.y - b.y, a.z - b.z);
	// + 0 turns -0 into 0, which would print as -0.0.
	public override string ToString () => FormattableString.Invariant ($"({x + 0:F1}, {y + 0:F1}, {z + 0:F1})");
}

public record struct Quaternion (Vector3 forward) {
	/// <summary>
	/// Unity's LookRotation keeps the vector's y; this stub zeroes it, and a vector with no x or z
	/// divides by zero here, where Unity still returns a rotation.
	/// </summary>
	public static Quaternion LookRotation (Vector3 forward) {
		float length = MathF.Sqrt (forward.x * forward.x + forward.z * forward.z);
		return new (new Vector3 (forward.x / length, 0, forward.z / length));
	}
}

public class Transform {
	public Vector3 position;
	public Quaternion rotation = new (Vector3.forward);
	public Vector3 forward => rotation.forward;
	public Vector3 TransformDirection (Vector3 v) {
		Vector3 f = forward;
		return new (v.x * f.z + v.z * f.x, v.y, v.z * f.z - v.x * f.x);
	}
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	internal bool started;
	internal object Call (string methodName, object value = null) {
		MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		return method?.Invoke (this, method.GetParameters ().Length > 0 ? new[] { value } : null);
	}
}

public class MonoBehaviour : Component {
	public void StartCoroutine (string methodName, object value) => Application.Step ((IEnumerator) Call (methodName, value));
}

public class Collider : Component {}

public class Camera : Component {
	/// <summary>
	/// Throws when no active object is tagged MainCamera, where Unity's Camera.main returns null.
	/// </summary>
	public static Camera main => GameObject.FindGameObjectWithTag ("MainCamera").components.OfType<Camera> ().First ();
}

public class GameObject {
	public static List<GameObject> objects = new ();
	public string name, tag;
	public Transform transform = new ();
	internal List<Component> components = new ();
	bool active = true;
	public GameObject (string name) {
		this.name = name;
		objects.Add (this);
	}
	public T AddComponent<T> () where T : Component, new () {
		T component = new () { gameObject = this };
		components.Add (component);
		return component;
	}
	public static GameObject Find (string name) => objects.Find (o => o.active && o.name == name);
	public static GameObject FindGameObjectWithTag (string tag) => objects.Find (o => o.active && o.tag == tag);
	internal static IEnumerable<Component> Live () => objects.ToArray ().Where (o => o.active).SelectMany (o => o.components);
	public void SetActive (bool value) => active = value;
	public bool activeInHierarchy => active;
	public bool CompareTag (string tag) => this.tag == tag;
	/// <summary>
	/// Unity by default logs an error when no component has the method; this stub skips it
	/// silently, and the overload below ignores its options.
	/// </summary>
	public void SendMessage (string methodName, object value = null) {
		foreach (Component component in components) component.Call (methodName, value);
	}
	public void SendMessage (string methodName, SendMessageOptions options) => SendMessage (methodName);
}

public static class Physics {
	static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) {
		float Along (Component c) => Dot (c.transform.position - origin, direction);
		float Off (Component c) => Dot (c.transform.position - origin, c.transform.position - origin) - Along (c) * Along (c);
		hit = new () { collider = GameObject.Live ().OfType<Collider> ().Where (c => Along (c) > 0 && Along (c) <= maxDistance && Off (c) <= 0.25f).MinBy (Along) };
		return hit.collider != null;
	}
}

public static class Input {
	public static List<KeyCode> keys = new ();
	public static bool GetKeyDown (KeyCode key) => keys.Contains (key);
}

public static class GUI {
	public static Vector3? click;
	public static bool Button (Rect r, Texture image) => click is Vector3 c && c.x >= r.x && c.x < r.x + r.width && c.y >= r.y && c.y < r.y + r.height;
}

public static class Screen {
	public const int width = 800, height = 480;
}

public static class Resources {
	/// <summary>
	/// Returns a new Texture for any path, where Unity returns null if nothing is found there.
	/// </summary>
	public static object Load (string path) => new Texture ();
}

public static class Application {
	public static string loadedLevelName;
	public static bool quitting;
	static float time;
	static List<(float at, IEnumerator routine)> routines = new ();
	public static void LoadLevel (string name) {
		GameObject.objects = new ();
		routines = new ();
		loadedLevelName = name;
	}
	public static void OpenURL (string url) => Console.WriteLine (url);
	public static void Quit () => quitting = true;
	internal static void Step (IEnumerator routine) {
		if (routine.MoveNext ()) routines.Add ((time + ((WaitForSeconds) routine.Current).seconds, routine));
	}
	public static void Frame () {
		foreach (Component c in GameObject.Live ()) if (!c.started) {
			c.started = true;
			c.Call ("Start");
		}
		foreach (Component c in GameObject.Live ()) c.Call ("Update");
		foreach (Component c in GameObject.Live ()) c.Call ("OnGUI");
		var current = routines;
		foreach (var r in current.ToArray ()) if (current == routines && r.at <= time) {
			routines.Remove (r);
			Step (r.routine);
		}
		time += 0.1f;
		Input.keys.Clear ();
		GUI.click = null;
	}
}
