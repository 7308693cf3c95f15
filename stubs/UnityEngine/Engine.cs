// Stand-in for Unity's engine (UnityEngine), which can't run on this machine: the scene, the frame
// loop and the messages that src/ relies on. Engine's members are the stand-in's own: the start program
// and the tests drive the game through them in the Unity player's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Builds a level's objects; the host registers one for each level index.</summary>
		public static readonly Dictionary<int, Action> Levels = new Dictionary<int, Action>();
		public static bool quit;
		internal const float step = 0.02f;
		internal static float now;
		internal static int loadLevel = -1;
		internal static KeyCode? up, released;
		internal static readonly List<GameObject> scene = new List<GameObject>(), destroyed = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float until)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		/// <summary>The key is up during the next frame only.</summary>
		public static void Release(KeyCode key) { released = key; }

		/// <summary>Releases the mouse over the named object, which needs an enabled collider.</summary>
		public static void Click(string name)
		{
			GameObject g = GameObject.Find(name);
			if (g != null && g.components.OfType<Collider2D>().Any(c => c.enabled))
				g.SendMessage("OnMouseUp");
		}

		/// <summary>Takes an object and its children out of the scene, to be copied by Instantiate.</summary>
		public static void Prefab(GameObject g)
		{
			scene.RemoveAll(o => o.IsIn(g));
		}

		public static void Step()
		{
			now += step;
			up = released;
			released = null;
			Awaken();
			foreach (MonoBehaviour b in Live<MonoBehaviour>().Where(b => b.isActiveAndEnabled && !b.started)) {
				b.started = true;
				Call(b, "Start");
			}
			Send("FixedUpdate");
			foreach (Rigidbody2D body in Live<Rigidbody2D>()) body.Simulate();
			Triggers();
			Send("Update");
			foreach (var c in coroutines.ToList()) {
				if (!c.owner.gameObject.activeInHierarchy || !scene.Contains(c.owner.gameObject)) coroutines.Remove(c);
				else if (now >= c.until) {
					coroutines.Remove(c);
					Run(c.owner, c.routine);
				}
			}
			Send("OnGUI");
			foreach (GameObject g in destroyed) scene.RemoveAll(o => o.IsIn(g));
			destroyed.Clear();
			up = null;
			if (loadLevel >= 0) Load();
		}

		static void Load()
		{
			Application.loadedLevel = loadLevel;
			loadLevel = -1;
			scene.Clear();
			coroutines.Clear();
			touching.Clear();
			Console.WriteLine("Level " + Application.loadedLevel + " loaded");
			Levels[Application.loadedLevel]();
			Awaken();
			Send("OnLevelWasLoaded", Application.loadedLevel);
		}

		/// <summary>The components of a type on the scene's active objects.</summary>
		internal static List<T> Live<T>()
		{
			return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();
		}

		static void Awaken()
		{
			foreach (MonoBehaviour b in Live<MonoBehaviour>().Where(b => !b.awoken)) {
				b.awoken = true;
				Call(b, "Awake");
			}
		}

		static void Send(string message, params object[] args)
		{
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (b.isActiveAndEnabled) Call(b, message, args);
		}

		/// <summary>Calls a message by name, private ones included; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Call(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			object r = m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
			if (r is IEnumerator routine) Run(b, routine);
		}

		static void Run(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add((owner, routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		/// <summary>Sends OnTriggerEnter2D to both sides of each pair of circles that begins to overlap.</summary>
		static void Triggers()
		{
			List<CircleCollider2D> all = Live<CircleCollider2D>().Where(c => c.enabled).ToList();
			var overlapping = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Vector2 d = (Vector2)all[i].transform.position - all[j].transform.position;
					if (d.magnitude >= all[i].radius + all[j].radius) continue;
					overlapping.Add((all[i], all[j]));
					if (touching.Contains((all[i], all[j]))) continue;
					all[i].gameObject.SendMessage("OnTriggerEnter2D", all[j]);
					all[j].gameObject.SendMessage("OnTriggerEnter2D", all[i]);
				}
			touching = overlapping;
		}

		/// <summary>Copies a prefab with its children and components, pointing references inside it at the copies.</summary>
		internal static GameObject Copy(GameObject original)
		{
			var map = new Dictionary<object, object>();
			GameObject copy = Clone(original, null, map);
			copy.name += "(Clone)";
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object v && map.TryGetValue(v, out object mapped)) f.SetValue(c, mapped);
			return copy;
		}

		static GameObject Clone(GameObject g, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(g.name) { tag = g.tag, activeSelf = g.activeSelf };
			copy.transform.parent = parent;
			copy.transform.position = g.transform.position;
			copy.transform.localScale = g.transform.localScale;
			copy.transform.angle = g.transform.angle;
			map[g] = copy;
			map[g.transform] = copy.transform;
			foreach (Component c in g.components) {
				Component k = c.Copy();
				map[c] = k;
				copy.components.Add(k);
			}
			foreach (Transform child in g.transform.children.ToList()) Clone(child.gameObject, copy.transform, map);
			return copy;
		}
	}

	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			return Engine.Copy((GameObject)original);
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject g) Engine.destroyed.Add(g);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.scene.Add(this);
		}

		public bool activeSelf { get; internal set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		internal bool IsIn(GameObject root)
		{
			return this == root || (transform.parent != null && transform.parent.gameObject.IsIn(root));
		}

		public void SetActive(bool value)
		{
			if (value != activeSelf) Console.WriteLine(name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, methodName, value);
		}

		/// <summary>Finds an active object of the scene by name.</summary>
		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Copy()
		{
			var c = (Component)MemberwiseClone();
			if (c is MonoBehaviour b) b.awoken = b.started = false;
			return c;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal float angle;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		/// <summary>Moves in local space, turned by the z rotation.</summary>
		public void Translate(Vector3 translation)
		{
			float r = angle * MathF.PI / 180, cos = MathF.Cos(r), sin = MathF.Sin(r);
			position = position + new Vector3(translation.x * cos - translation.y * sin, translation.x * sin + translation.y * cos, translation.z);
		}

		public void Rotate(Vector3 eulers)
		{
			angle += eulers.z;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		static string dataPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "santa");

		public static int loadedLevel { get; internal set; }

		/// <summary>A setting: defaults to a folder of the user's, created when first asked for.</summary>
		public static string persistentDataPath
		{
			get { return System.IO.Directory.CreateDirectory(dataPath).FullName; }
			set { dataPath = value; }
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.loadLevel = index;
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			Engine.quit = true;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.step; } }
	}

	public enum KeyCode { A = 97, UpArrow = 273 }

	public static class Input
	{
		public static bool GetKeyUp(KeyCode key)
		{
			return Engine.up == key;
		}
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
