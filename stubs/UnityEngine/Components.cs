// Engine stand-in, not Unity: the components the game uses. Nothing is drawn or heard: a GUITexture
// keeps its place and colour, a clip only logs its name when played, a collider is a box.
using System;

namespace UnityEngine
{
	/// <summary>transform.position is in viewport units (0..1); pixelInset is in pixels from there.</summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);

		public Rect GetScreenRect ()
		{
			Vector3 p = transform.position;
			return new Rect (p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class ParticleSystem : Component
	{
		public float duration = 1;
		float born;

		void Awake () { born = Time.time; }

		public bool IsAlive (bool withChildren) { return Time.time - born < duration; }
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float until = -1;

		public bool isPlaying { get { return Time.time < until; } }

		public void Play ()
		{
			until = Time.time + clip.length;
			Debug.Log ("sound " + clip.name);
		}
	}

	public class Texture2D : Object
	{
	}

	public class Font : Object
	{
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	/// <summary>Draws nothing; a label's text is logged when it changes.</summary>
	public static class GUI
	{
		internal static string shown;

		public static void Label (Rect position, string text, GUIStyle style)
		{
			if (text != shown)
				Debug.Log ("label " + text);
			shown = text;
		}
	}

	/// <summary>Orthographic, looking along +z; orthographicSize is half the view's height in world units.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				GameObject go = Engine.objects.Find (o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera> () && o.GetComponent<Camera> ().enabled);
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			float unit = orthographicSize * 2 / Screen.height;
			Vector3 p = transform.position;
			return new Ray { origin = new Vector3 (p.x + (position.x - Screen.width / 2f) * unit, p.y + (position.y - Screen.height / 2f) * unit, p.z), direction = Vector3.forward };
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	/// <summary>A box of size times localScale, centred on the object.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3 (1, 1, 1);

		internal Vector3 extent { get { Vector3 s = transform.localScale; return new Vector3 (size.x * s.x, size.y * s.y, size.z * s.z); } }
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>AddComponent adds the required type first.</summary>
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type type;

		public RequireComponent (Type type) { this.type = type; }
	}
}
