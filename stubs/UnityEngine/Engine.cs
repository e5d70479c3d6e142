// Engine stand-in, not Unity: the frame loop that the host steps in 1/60 s frames. It builds the
// registered scenes, sends the messages by name, runs Invoke and coroutines, feeds the pointer and
// fires trigger and collision messages where boxes start or stop overlapping. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Every line printed or logged, for tests to read.</summary>
		public static List<string> log = new List<string> ();
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<string> sceneNames = new List<string> ();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static Dictionary<string, GameObject> resources = new Dictionary<string, GameObject> ();
		internal static List<(Object obj, float due)> doomed = new List<(Object, float)> ();
		static List<(MonoBehaviour owner, float due, Action run)> timers = new List<(MonoBehaviour, float, Action)> ();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)> ();
		internal static string scene, next;
		internal static bool building, down, pressed, released;
		internal static Vector3 pointer;
		static int frame;

		public static void Log (string line)
		{
			Console.WriteLine (line);
			log.Add (line);
		}

		public static void Scene (string name, Action build)
		{
			if (!scenes.ContainsKey (name))
				sceneNames.Add (name);
			scenes [name] = build;
		}

		/// <summary>Takes a built object and its children out of the scene, as a prefab.</summary>
		public static GameObject Prefab (GameObject go)
		{
			go.inScene = false;
			objects.Remove (go);
			foreach (Transform child in go.transform.children)
				Prefab (child.gameObject);
			return go;
		}

		public static void Resource (string path, GameObject prefab) { resources [path] = Prefab (prefab); }

		internal static bool Known (string name)
		{
			if (!scenes.ContainsKey (name))
				Log ("no scene " + name);
			return scenes.ContainsKey (name);
		}

		public static void Build (string name)
		{
			if (!Known (name))
				return;
			foreach (GameObject o in objects.ToArray ())
				Kill (o);
			timers.Clear ();
			doomed.Clear ();
			touching.Clear ();
			GUI.shown = null;
			scene = name;
			next = null;
			Log ("scene " + name);
			building = true;
			scenes [name] ();
			building = false;
			foreach (GameObject o in objects.ToArray ())
				o.Wake ();
		}

		/// <summary>One frame: input, Start, Update, timers, contacts, OnGUI, then destroys and a scene load.</summary>
		public static void Step (float x, float y, bool button)
		{
			Time.time = frame / 60f;
			pressed = button && !down;
			released = down && !button;
			down = button;
			pointer = new Vector3 (x, y, 0);
			RaycastHit hit;
			Camera cam = Camera.main;
			if (pressed && cam && Physics.Raycast (cam.ScreenPointToRay (pointer), out hit))
				hit.transform.gameObject.SendMessage ("OnMouseDown");
			Each ("Start", true);
			Each ("Update");
			foreach (var t in timers.ToArray ())
				if (Due (t.due))
				{
					timers.Remove (t);
					if (t.owner)
						t.run ();
				}
			// Contacts are checked after Update and the timers, where Unity sends its physics
			// messages before Update.
			Contacts ();
			Each ("OnGUI");
			foreach (var d in doomed.ToArray ())
				if (Due (d.due))
				{
					doomed.Remove (d);
					// Only GameObjects are killed: a destroyed component is taken off the list and
					// left on its object, where Unity would remove it.
					Kill (d.obj as GameObject);
				}
			if (next != null)
				Build (next);
			frame++;
		}

		static bool Due (float due) { return due <= Time.time + 0.001f; }

		static void Each (string message, bool start = false)
		{
			foreach (GameObject o in objects.ToArray ())
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().ToArray ())
					if (b.enabled && b.started != start && o.awake && o.activeInHierarchy && !o.destroyed)
					{
						b.started = true;
						Send (b, message);
					}
		}

		internal static void Wake (Component c)
		{
			Send (c, "Awake");
			Send (c, "OnEnable");
		}

		/// <summary>Calls the named method, whatever its access, as Unity's messages do; an exception is logged.</summary>
		internal static object Send (Component c, string message, object arg = null)
		{
			MethodInfo m = c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				return m == null ? null : m.Invoke (c, m.GetParameters ().Length == 0 ? null : new [] { arg });
			}
			catch (TargetInvocationException e)
			{
				Fail (c, message, e.InnerException);
				return null;
			}
		}

		static void Fail (Component c, string message, Exception e)
		{
			Log ("exception in " + c.GetType ().Name + "." + message + ": " + e.GetType ().Name + ": " + e.Message);
		}

		internal static void Schedule (MonoBehaviour owner, float delay, Action run) { timers.Add ((owner, Time.time + delay, run)); }

		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (!routine.MoveNext ())
					return;
			}
			catch (Exception e)
			{
				Fail (owner, "coroutine", e);
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			// A yield of null is resumed at the next timer pass, which for a coroutine started in
			// Update is later in the same frame, where Unity waits for the next frame.
			Schedule (owner, wait == null ? 0 : wait.seconds, () => Resume (owner, routine));
		}

		internal static List<BoxCollider> Colliders ()
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<BoxCollider> ()).ToList ();
		}

		static void Contacts ()
		{
			List<BoxCollider> all = Colliders ();
			var now = new HashSet<(BoxCollider, BoxCollider)> ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					BoxCollider a = all [i], b = all [j];
					Vector3 d = a.transform.position - b.transform.position, reach = (a.extent + b.extent) / 2;
					if (Math.Abs (d.x) >= reach.x || Math.Abs (d.y) >= reach.y || Math.Abs (d.z) >= reach.z)
						continue;
					now.Add ((a, b));
					if (touching.Contains ((a, b)))
						continue;
					// Any two overlapping boxes get these messages with no Rigidbody on either,
					// unlike Unity, and no OnCollisionExit is ever sent.
					if (a.isTrigger || b.isTrigger)
						Touch (a, b, "OnTriggerEnter", b, a);
					else
						Touch (a, b, "OnCollisionEnter", new Collision { gameObject = b.gameObject }, new Collision { gameObject = a.gameObject });
				}
			foreach (var (a, b) in touching)
				if (!now.Contains ((a, b)) && (a.isTrigger || b.isTrigger))
					Touch (a, b, "OnTriggerExit", b, a);
			touching = now;
		}

		static void Touch (BoxCollider a, BoxCollider b, string message, object toA, object toB)
		{
			foreach (Component c in a.gameObject.components.ToArray ())
				Send (c, message, toA);
			foreach (Component c in b.gameObject.components.ToArray ())
				Send (c, message, toB);
		}

		static void Kill (GameObject go)
		{
			if (go == null)
				return;
			go.destroyed = true;
			go.components.ForEach (c => c.destroyed = true);
			objects.Remove (go);
			foreach (Transform child in go.transform.children.ToArray ())
				Kill (child.gameObject);
		}
	}
}
