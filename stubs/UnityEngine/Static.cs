// Engine stand-in, not Unity: the static services the game calls (time, input, screen, scenes,
// ray casts, resources, saved settings in memory for the run, and the log).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get { return 1 / 60f; } }
	}

	/// <summary>The host sets the pointer (pixels from the bottom left) and the left button each frame.</summary>
	public static class Input
	{
		public static bool multiTouchEnabled { get; set; }
		public static Vector3 mousePosition { get { return Engine.pointer; } }

		public static bool GetMouseButtonDown (int button) { return button == 0 && Engine.pressed; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && Engine.released; }
	}

	public static class Screen
	{
		public static int width = 960, height = 640;
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.sceneNames.IndexOf (Engine.scene); } }

		/// <summary>The scene is built at the end of the frame; an unknown name is logged.</summary>
		public static void LoadLevel (string name)
		{
			if (Engine.Known (name))
				Engine.next = name;
		}
	}

	public static class Physics
	{
		/// <summary>Hits the nearest active box that holds the ray's x and y.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			BoxCollider near = Engine.Colliders ()
				.Where (c => System.Math.Abs (c.transform.position.x - ray.origin.x) <= c.extent.x / 2 && System.Math.Abs (c.transform.position.y - ray.origin.y) <= c.extent.y / 2)
				.OrderBy (c => c.transform.position.z - c.extent.z / 2).FirstOrDefault ();
			hit = new RaycastHit { transform = near == null ? null : near.transform };
			return near != null;
		}
	}

	public static class Resources
	{
		public static Object Load (string path) { return Engine.resources.TryGetValue (path, out GameObject prefab) ? prefab : null; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key) { return values.TryGetValue (key, out object v) ? (int)v : 0; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static string GetString (string key) { return values.TryGetValue (key, out object v) ? (string)v : ""; }
		public static void SetString (string key, string value) { values [key] = value; }
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.Log ("" + message); }
	}
}
