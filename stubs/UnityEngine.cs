// A plain stand-in for the Unity engine; the host runs its frames (Engine).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public string name;

	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation){
		// In this stub the copies' Awake waits for the next Engine.Frame, while Unity calls it
		// during Instantiate for an active original.
		var g = new GameObject(original.name + "(Clone)") { tag = original.tag, transform = { position = position, rotation = rotation } };
		foreach(var c in original.components) g.Add((Component)c.MemberwiseClone());
		return g;
	}

	/// <summary>
	/// Removes a GameObject from the list at once and ignores components; Unity defers destruction
	/// to the end of the frame and can destroy a single component.
	/// </summary>
	public static void Destroy(Object obj) => Engine.objects.Remove(obj as GameObject);
}

public class GameObject : Object {
	public string tag = "Untagged";
	public Transform transform = new Transform();
	internal List<Component> components = new();
	bool active = true;

	public GameObject(string name, params Type[] components){
		this.name = name;
		transform.gameObject = this;
		foreach(var t in components) Add((Component)Activator.CreateInstance(t));
		Engine.objects.Add(this);
	}

	public AudioSource audio => GetComponent<AudioSource>();
	public bool activeInHierarchy => active && (transform.parent?.gameObject.activeInHierarchy ?? true);
	public void SetActive(bool value) => active = value;
	public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

	internal void Add(Component c){
		c.gameObject = this;
		components.Add(c);
	}

	/// <summary>
	/// A method that no component has is silently skipped here; Unity's default SendMessage logs an
	/// error instead.
	/// </summary>
	public void SendMessage(string methodName, object value = null){
		foreach(var c in components) Engine.Call(c, methodName, value);
	}

	public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(g => g.tag == tag && g.activeInHierarchy);
}

public static class Engine {
	public static List<GameObject> objects = new();
	internal static List<(float time, Action run)> invokes = new();

	public static void Load(){
		objects.Clear();
		invokes.Clear();
	}

	public static void Frame(float seconds){
		Time.deltaTime = seconds * Time.timeScale;
		Time.time += Time.deltaTime;
		Run("Awake", m => !m.awoke && (m.awoke = true));
		Run("Start", m => m.enabled && !m.started && (m.started = true));
		Run("Update", m => m.enabled);
		foreach(var i in invokes.FindAll(i => i.time <= Time.time)) {
			invokes.Remove(i);
			i.run();
		}
		Input.keyDown = KeyCode.None;
	}

	static void Run(string methodName, Func<MonoBehaviour, bool> due){
		foreach(var m in objects.FindAll(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(due).ToList()) Call(m, methodName);
	}

	internal static void Call(object target, string methodName, object value = null){
		var m = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		m?.Invoke(target, m.GetParameters().Length == 0 ? null : new[] {value});
	}
}

public class Component : Object {
	public GameObject gameObject;
	public bool enabled = true;
}

public class MonoBehaviour : Component {
	internal bool awoke, started;
	public static void print(object message) => Debug.Log(message);
	public void Invoke(string methodName, float time) => Engine.invokes.Add((Time.time + time, () => Engine.Call(this, methodName)));
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation;
	public Transform parent;
}

public struct Vector3 {
	public float x, y, z;
	public static Vector3 forward => new Vector3 { z = 1 };
	public static Vector3 operator *(Vector3 v, float f) => new Vector3 { x = v.x * f, y = v.y * f, z = v.z * f };
}

public struct Quaternion {}
public class Collider : Component {}
public class BoxCollider : Collider {}
public class Collision { public GameObject gameObject; }

public class Rigidbody : Component {
	public Vector3 force;
	public void AddRelativeForce(Vector3 force) => this.force = force;
}

public class AudioClip : Object {}

public class AudioSource : Component {
	public void PlayOneShot(AudioClip clip, float volumeScale) => Debug.Log("sound: " + clip.name);
}

public static class Time {
	public static float timeScale = 1, deltaTime, time;
}

public enum KeyCode { None, F }

public static class Input {
	public static KeyCode keyDown;//for one frame
	public static bool GetKeyDown(KeyCode key) => key == keyDown;
}

public static class Debug {
	public static void Log(object message) => Console.WriteLine(message);
}
