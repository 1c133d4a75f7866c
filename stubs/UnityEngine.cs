// A plain stand-in for the Unity engine: only what src/ and the example call.
global using Quaternion = System.Numerics.Quaternion;
global using Vector3 = System.Numerics.Vector3;
using System.Reflection;

namespace UnityEngine;

public static class Numerics
{
	extension(Vector3)
	{
		public static Vector3 zero => Vector3.Zero;
	}

	extension(Quaternion)
	{
		public static Quaternion identity => Quaternion.Identity;
		public static Quaternion LookRotation(Vector3 d) => Quaternion.CreateFromYawPitchRoll(MathF.Atan2(d.X, d.Z), -MathF.Asin(d.Y / d.Length()), 0);
	}
}

public class Object
{
	// A destroyed object and its components equal null.
	bool Gone => !GameObject.all.Contains((this as Component)?.gameObject ?? (GameObject)this);
	public static bool operator ==(Object a, Object b) => a is null || a.Gone ? b is null || b.Gone : ReferenceEquals(a, b);
	public static bool operator !=(Object a, Object b) => !(a == b);
	public static void Destroy(GameObject o, float delay = 0) => o.die = GameObject.time + delay;

	public static GameObject Instantiate(GameObject o, Vector3 position, Quaternion rotation)
	{
		// Unlike Unity, the copy is always active, whatever the original's state.
		var copy = new GameObject(o.name) { tag = o.tag };
		// Cloned scripts keep the original's started flag, so they skip Start if the original had
		// started, while Unity calls Start on each clone.
		foreach (var c in o.parts.Skip(1)) copy.Add((Component)c.MemberwiseClone());
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		return copy;
	}
}

public class GameObject : Object
{
	public static List<GameObject> all = new();
	public static float time;
	public string name, tag;
	public bool activeSelf = true;
	internal float die = float.MaxValue;
	internal List<Component> parts = new();

	public GameObject(string name) { this.name = name; all.Add(this); AddComponent<Transform>(); }

	public Transform transform => GetComponent<Transform>();
	public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
	public T AddComponent<T>() where T : Component, new() => Add(new T());

	internal T Add<T>(T c) where T : Component
	{
		c.gameObject = this;
		parts.Add(c);
		if (activeSelf) (c as MonoBehaviour)?.Call("Awake");
		return c;
	}

	/// <summary>
	/// No Awake runs here on activation, unlike Unity, which calls it when an object first becomes
	/// active.
	/// </summary>
	public void SetActive(bool value) => activeSelf = value;
	public static GameObject Find(string name) => all.Find(o => o.activeSelf && o.name == name);
	public static GameObject FindWithTag(string tag) => all.Find(o => o.activeSelf && o.tag == tag);

	public static void Frame(float dt)
	{
		time += dt;
		var parts = all.Where(o => o.activeSelf).SelectMany(o => o.parts).ToList();
		var scripts = parts.OfType<MonoBehaviour>().ToList();
		scripts.Where(s => !s.started).ToList().ForEach(s => { s.started = true; s.Call("Start"); });
		scripts.ForEach(s => s.Call("Update"));
		foreach (var body in parts.OfType<Rigidbody>())
		{
			body.transform.position += body.velocity * dt;
			body.velocity = Vector3.Zero; // the ground stops it
		}
		var colliders = parts.OfType<Collider>().ToList();
		foreach (var a in colliders)
			foreach (var b in colliders)
				if (a != b && Vector3.Distance(a.transform.position, b.transform.position) < 1)
					a.gameObject.parts.OfType<MonoBehaviour>().ToList().ForEach(s => s.Call("OnTriggerEnter", b));
		all.RemoveAll(o => o.die <= time);
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
	internal bool started;

	internal void Call(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform : Component
{
	public Vector3 position;
	public Quaternion rotation = Quaternion.Identity;
	public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);
	public void LookAt(Vector3 target) => rotation = Quaternion.LookRotation(target - position);
}

public class Rigidbody : Component { public Vector3 velocity; }

public class Collider : Component { }

public class Animation : Component
{
	public string clip;
	public void Play(string name) => clip = name;
}

// The sound is art: a blank placeholder that counts its plays.
public class AudioSource : Component
{
	public int plays;
	public void Play() => plays++;
}

public static class Input
{
	public static Dictionary<string, float> axes = new();
	public static float GetAxis(string name) => axes[name];
}
