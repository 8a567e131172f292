// Stand-in for the Unity engine, which is not rebuilt here: only the types and members that the
// game's scripts call, and the little engine work that lets them run. Engine.Run plays frames.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>False for null and for what is destroyed or left behind by LoadLevel.</summary>
		public static implicit operator bool (Object o)
		{
			GameObject g = o is Component c ? c.gameObject : o as GameObject;
			return !ReferenceEquals (o, null) && (ReferenceEquals (g, null) || !g.destroyed);
		}

		/// <summary>Copies the object with its components, but not its children.</summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			// Unlike Unity, whose Instantiate copies the whole hierarchy and applies the given
			// rotation, the copy here gets no children and the rotation argument is ignored.
			var copy = new GameObject (original.name + "(Clone)") { tag = original.tag, layer = original.layer, active = original.active };
			copy.transform.position = position;
			foreach (Component c in original.components.Skip (1)) {
				var k = (Component)c.MemberwiseClone ();
				k.gameObject = copy;
				if (k is MonoBehaviour m)
					m.started = false;
				copy.components.Add (k);
			}
			return copy;
		}

		public static void Destroy (GameObject obj, float t) => Engine.destroys.Add ((obj, Engine.time + t));
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
		public T GetComponentInParent<T> () where T : Component => GetComponent<T> () ?? transform.parent?.GetComponentInParent<T> ();
		public T GetComponentInChildren<T> () where T : Component =>
			GetComponent<T> () ?? transform.children.Select (t => t.GetComponentInChildren<T> ()).FirstOrDefault (c => c != null);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void Invoke (string methodName, float time) => Engine.invokes.Add ((this, methodName, Engine.time + time));
	}

	public class GameObject : Object
	{
		public string name, tag = "Untagged";
		public int layer;
		internal bool active = true, destroyed;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name = "GameObject")
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform => (Transform)components [0];
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive (bool value) => active = value;
		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		/// <summary>
		/// A tag that no object carries gives null here, as in Unity, but an undefined tag also
		/// gives null, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag (string tag) => Engine.objects.FirstOrDefault (g => g.activeInHierarchy && g.tag == tag);
	}

	/// <summary>Positions are world positions; a parent only groups its children.</summary>
	public class Transform : Component
	{
		public Vector3 position, eulerAngles;
		internal readonly List<Transform> children = new List<Transform> ();
		Transform p;

		public Transform parent {
			get => p;
			set { p?.children.Remove (this); p = value; value?.children.Add (this); }
		}

		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			eulerAngles = new Vector3 (-Degrees (System.Math.Atan2 (d.y, System.Math.Sqrt (d.x * d.x + d.z * d.z))), Degrees (System.Math.Atan2 (d.x, d.z)), 0);
		}

		static float Degrees (double radians) => (float)(radians * 180 / System.Math.PI);
		public void Rotate (float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3 (xAngle, yAngle, zAngle);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public float magnitude => (float)System.Math.Sqrt (x * x + y * y + z * z);
		public static float Distance (Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float d = Distance (current, target);
			return d <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / d);
		}

		public override string ToString () => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion ();
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();
		public static int Range (int min, int max) => random.Next (min, max);
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int (LayerMask mask) => mask.value;
		public static implicit operator LayerMask (int value) => new LayerMask { value = value };
	}

	public static class Physics
	{
		/// <summary>
		/// Only each collider's transform position is measured against the radius. Unity instead
		/// tests the collider's own shape, so a large collider whose centre lies just outside the
		/// radius is missed here.
		/// </summary>
		public static Collider[] OverlapSphere (Vector3 position, float radius, int layerMask) =>
			Engine.Live<Collider> ().Where (c => (layerMask & 1 << c.gameObject.layer) != 0 && Vector3.Distance (c.transform.position, position) <= radius).ToArray ();
	}

	/// <summary>A trigger sends OnTriggerEnter when another collider comes within radius of it.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public float radius = 0.5f;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();
		public void SetInteger (string name, int value) => parameters [name] = value;
		public void SetBool (string name, bool value) => parameters [name] = value;
		public int GetInteger (string name) => parameters.TryGetValue (name, out object v) ? (int)v : 0;
		public bool GetBool (string name) => parameters.TryGetValue (name, out object v) && (bool)v;
	}

	public static class Debug
	{
		public static void Log (object message) => System.Console.WriteLine (message);
		public static void LogError (object message) => System.Console.WriteLine ("Error: " + message);
	}

	/// <summary>Nothing is drawn: each call prints what it would draw.</summary>
	public static class Gizmos
	{
		public static Color color;
		public static void DrawWireSphere (Vector3 center, float radius) => Debug.Log ($"Gizmos: {color} wire sphere at {center}, radius {radius}");
		public static void DrawLine (Vector3 from, Vector3 to) => Debug.Log ($"Gizmos: {color} line from {from} to {to}");
	}

	public struct Color
	{
		string name;
		public static Color red => new Color { name = "red" };
		public static Color yellow => new Color { name = "yellow" };
		public override string ToString () => name;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in this dictionary and are gone when the process ends, unlike Unity,
		/// which writes PlayerPrefs to storage that lasts between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) => ints.TryGetValue (key, out int v) ? v : 0;
		public static void SetInt (string key, int value) => ints [key] = value;
	}

	/// <summary>There are no scene files or browser: LoadLevel prints the name and takes the scene's
	/// objects away, and OpenURL prints the address.</summary>
	public static class Application
	{
		public static void LoadLevel (string name)
		{
			Debug.Log ("LoadLevel: " + name);
			// The scene is emptied at once, inside the call, unlike Unity, where a level load
			// completes on a later frame.
			Engine.Clear ();
		}

		public static void OpenURL (string url) => Debug.Log ("OpenURL: " + url);
	}

	public class Sprite : Object
	{
	}

	/// <summary>The engine's loop over the one open scene.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour script, string method, double at)> invokes = new List<(MonoBehaviour, string, double)> ();
		internal static readonly List<(GameObject obj, double at)> destroys = new List<(GameObject, double)> ();
		static readonly HashSet<(Collider, Collider)> inside = new HashSet<(Collider, Collider)> ();
		internal static double time;

		/// <summary>Each frame: Start where due, Update, agents' moves, triggers, due Invokes, due Destroys.</summary>
		public static void Run (int frames, float deltaTime)
		{
			for (int f = 0; f < frames; f++) {
				Time.deltaTime = deltaTime;
				time += deltaTime;
				List<MonoBehaviour> scripts = Live<MonoBehaviour> ();
				foreach (MonoBehaviour s in scripts)
					if (!s.started && Alive (s)) {
						s.started = true;
						Send (s, "Start");
					}
				foreach (MonoBehaviour s in scripts)
					if (s.started && Alive (s))
						Send (s, "Update");
				foreach (AI.NavMeshAgent a in Live<AI.NavMeshAgent> ())
					if (a.target.HasValue)
						a.transform.position = Vector3.MoveTowards (a.transform.position, a.destination, a.speed * deltaTime);
				List<Collider> colliders = Live<Collider> ();
				foreach (Collider t in colliders.Where (c => c.isTrigger))
					foreach (Collider c in colliders.Where (c => !ReferenceEquals (c.gameObject, t.gameObject))) {
						if (Vector3.Distance (c.transform.position, t.transform.position) > t.radius)
							inside.Remove ((t, c));
						else if (inside.Add ((t, c)))
							foreach (MonoBehaviour s in t.gameObject.components.OfType<MonoBehaviour> ().ToList ())
								Send (s, "OnTriggerEnter", c);
					}
				var due = invokes.Where (i => Due (i.at)).OrderBy (i => i.at).ToList ();
				invokes.RemoveAll (due.Contains);
				foreach (var i in due)
					if (Alive (i.script))
						Send (i.script, i.method);
				foreach (var d in destroys.Where (d => Due (d.at)).ToList ()) {
					destroys.Remove (d);
					Remove (d.obj);
				}
			}
		}

		internal static void Clear ()
		{
			objects.ToList ().ForEach (Remove);
			invokes.Clear ();
			destroys.Clear ();
			inside.Clear ();
		}

		static void Remove (GameObject g)
		{
			g.destroyed = true;
			objects.Remove (g);
			g.transform.children.ForEach (c => Remove (c.gameObject));
		}

		internal static List<T> Live<T> () where T : Component =>
			objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<T> ()).ToList ();

		// A little slack, so that sums of frame lengths meet the times they add up to.
		static bool Due (double at) => at <= time + 0.0001;

		static bool Alive (MonoBehaviour s) => s.enabled && !s.gameObject.destroyed && s.gameObject.activeInHierarchy;

		/// <summary>Calls the named method, private ones too; an exception is logged, as the engine does.</summary>
		static void Send (MonoBehaviour s, string method, params object[] args)
		{
			try {
				s.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (s, args);
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}
	}
}

namespace UnityEngine.UI
{
	/// <summary>
	/// This Button has no onClick event, unlike Unity UI's Button, so taps are made by calling the
	/// menu's methods directly.
	/// </summary>
	public class Button : Behaviour
	{
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.AI
{
	/// <summary>There is no navmesh: each frame the agent moves straight toward its destination.</summary>
	public class NavMeshAgent : Behaviour
	{
		internal Vector3? target;
		public float speed = 3.5f;

		public Vector3 destination {
			get => target ?? transform.position;
			set => target = value;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// This SceneManager has no members, unlike Unity's, which loads and queries scenes.
	/// </summary>
	public static class SceneManager
	{
	}
}
