// The host: does Unity's part for the headless game. It builds the scene asked for, then steps
// 1/60 s frames and feeds the player's pointer, from commands read one a line from standard input.
using System.Globalization;
using UnityEngine;

public static class Host
{
	static float x, y;
	static bool button;

	static int Main (string[] args)
	{
		if (args.Length != 1)
		{
			System.Console.Error.WriteLine ("usage: dotnet run --project host -- SCENE");
			return 2;
		}
		Start (args [0]);
		string line;
		while ((line = System.Console.ReadLine ()) != null)
			Command (line);
		return 0;
	}

	/// <summary>Builds the scene, with a fresh log; statics stay, as in Unity.</summary>
	public static void Start (string scene)
	{
		Scenes.Register ();
		Engine.log.Clear ();
		Engine.Build (scene);
	}

	public static void Wait (float seconds)
	{
		for (int i = 0; i < Mathf.Round (seconds * 60); i++)
			Engine.Step (x, y, button);
	}

	/// <summary>One frame with the pointer at X Y and the button as given.</summary>
	static void Frame (float px, float py, bool held)
	{
		x = px;
		y = py;
		button = held;
		Engine.Step (x, y, button);
	}

	public static void Press (float px, float py) { Frame (px, py, true); }
	public static void Drag (float px, float py) { Frame (px, py, true); }
	public static void Release (float px, float py) { Frame (px, py, false); }

	public static void Click (float px, float py)
	{
		Press (px, py);
		Release (px, py);
	}

	/// <summary>Whether the object is active, where it is and, for a GUITexture, its screen rect and colour.</summary>
	public static void Show (string name)
	{
		GameObject go = Engine.objects.Find (o => o.name == name);
		if (go == null)
		{
			Engine.Log ("no object " + name);
			return;
		}
		GUITexture tex = go.guiTexture;
		Engine.Log (name + (go.activeInHierarchy ? " active" : " inactive") + " at " + go.transform.position
			+ (tex ? " rect " + tex.GetScreenRect () + " color " + tex.color : ""));
	}

	public static void Command (string line)
	{
		string[] w = line.Trim ().Split (' ', System.StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		float a = w.Length > 1 ? Number (w [1]) : 0, b = w.Length > 2 ? Number (w [2]) : 0;
		switch (w [0])
		{
			case "wait": Wait (a); break;
			case "click": Click (a, b); break;
			case "press": Press (a, b); break;
			case "drag": Drag (a, b); break;
			case "release": Release (a, b); break;
			case "show": Show (string.Join (" ", w, 1, w.Length - 1)); break;
			default: Engine.Log ("unknown command " + line); break;
		}
	}

	static float Number (string word)
	{
		float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out float n);
		return n;
	}
}
