// Engine stand-in, not Unity: the object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform) that the headless game runs on. Only what the game and the host call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return a ? ReferenceEquals (a, b) : !b; }
		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject go = ((GameObject)original).Clone (null);
			go.name += "(Clone)";
			go.transform.position = position;
			go.transform.rotation = rotation;
			go.Wake ();
			return go;
		}

		public static void Destroy (Object obj, float t = 0) { Engine.doomed.Add ((obj, Time.time + t)); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool awake, inScene = true, active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Light light { get { return GetComponent<Light> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public static GameObject Find (string name) { return Engine.objects.Find (o => o.name == name && o.activeInHierarchy); }

		public void SetActive (bool value)
		{
			// OnEnable comes only with the object's first wake and OnDisable never, where Unity
			// sends them on every change.
			active = value;
			Wake ();
		}

		public T GetComponent<T> () where T : Component { return components.Find (c => c is T) as T; }

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		Component AddComponent (Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (components.Find (c => need.type.IsInstanceOfType (c)) == null)
					AddComponent (need.type);
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			if (awake)
				Engine.Wake (component);
			return component;
		}

		public void SendMessage (string methodName)
		{
			foreach (Component c in components.ToArray ())
				Engine.Send (c, methodName);
		}

		/// <summary>Awake and OnEnable when the object first becomes active in a built scene.</summary>
		internal void Wake ()
		{
			if (!activeInHierarchy || !inScene || Engine.building)
				return;
			if (!awake)
			{
				awake = true;
				foreach (Component c in components.ToArray ())
					Engine.Wake (c);
			}
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.Wake ();
		}

		internal GameObject Clone (Transform parent)
		{
			GameObject go = new GameObject (name) { tag = tag, active = active };
			go.transform.parent = parent;
			go.transform.localPosition = transform.localPosition;
			go.transform.localScale = transform.localScale;
			go.transform.rotation = transform.rotation;
			foreach (Component c in components)
				if (!(c is Transform))
					go.components.Add (c.CopyTo (go));
			foreach (Transform child in transform.children)
				child.gameObject.Clone (go.transform);
			return go;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Light light { get { return gameObject.light; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }

		internal Component CopyTo (GameObject go)
		{
			// A shallow copy: references to objects inside the cloned hierarchy still point at the
			// originals, where Unity's Instantiate remaps them to the copies.
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = go;
			if (copy is MonoBehaviour b)
				b.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: changing it sends no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time) { Engine.Schedule (this, time, () => Engine.Send (this, methodName)); }

		public void StartCoroutine (IEnumerator routine) { Engine.Resume (this, routine); }

		public void StartCoroutine (string methodName) { StartCoroutine ((IEnumerator)Engine.Send (this, methodName)); }

		public static void print (object message) { Debug.Log (message); }
	}

	/// <summary>Positions are world ones with children offset from their parent; rotation is kept as Euler angles.</summary>
	public class Transform : Component
	{
		Transform up;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation;

		public Vector3 position
		{
			// Parent rotation and scale are ignored, where Unity rotates and scales the local
			// offset.
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 keep = position;
				if (up != null)
					up.children.Remove (this);
				up = value;
				if (up != null)
					up.children.Add (this);
				position = keep;
			}
		}

		/// <summary>
		/// Moves along world axes, where Unity's Translate by default uses the object's own rotated
		/// axes.
		/// </summary>
		public void Translate (Vector3 move) { position += move; }
		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z)); }
		public void Rotate (Vector3 euler) { rotation.eulerAngles += euler; }
		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z)); }
		public Transform FindChild (string name) { return children.Find (c => c.name == name); }
	}
}
