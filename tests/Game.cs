using System.Linq;
using UnityEngine;

/// <summary>Looks into the running scene: objects whether active or not, and the log.</summary>
static class Game
{
	public static GameObject Get (string name) { return Engine.objects.Find (o => o.name == name); }
	public static Vector3 At (string name) { return Get (name).transform.position; }
	public static bool Active (string name) { return Get (name).activeInHierarchy; }
	public static int Count (string line) { return Engine.log.Count (l => l == line); }

	/// <summary>A fresh level at the given clock, with nothing saved.</summary>
	public static void Level (int initTime = 30)
	{
		StartGame.initTime = initTime;
		PlayerPrefsX.SetIntArray ("gameEnum.RemainingTime", new int[0]);
		Host.Start ("Level1");
		Host.Wait (0.1f);
	}

	// Level scene spots on a 960x640 screen.
	public const float ArrowX = 672, ArrowY = 448, RotateX = 288, StartX = 480, StartY = 64;
}
