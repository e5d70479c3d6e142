// The host's scenes: each is a short builder of the objects that its scripts look up, by name,
// with the fields they read set and blank placeholder art. GUITextures are 80x40 px, centred.
using UnityEngine;

public static class Scenes
{
	public static void Register ()
	{
		Engine.Scene ("Help", Help);
	}

	static GameObject Obj (string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
	{
		GameObject go = new GameObject (name);
		go.transform.parent = parent;
		go.transform.position = new Vector3 (x, y, z);
		return go;
	}

	static GUITexture Gui (string name, float x, float y, Transform parent = null)
	{
		GUITexture tex = Obj (name, x, y, 1, parent).AddComponent<GUITexture> ();
		tex.pixelInset = new Rect (-40, -20, 80, 40);
		return tex;
	}

	static void Help ()
	{
		Obj ("Help").AddComponent<Help> ();
		Gui ("Elephant", 0.07f, -1.33f);
		Gui ("DirectionArrow", 0.47f, 0.8f);
		Gui ("DirectionArrow1", 0, 0.75f);
		Gui ("DirectionArrow2", 0.86f, 0.39f);
		Gui ("Go", 0.68f, 0.1f);
		Gui ("Timer", 0.5f, 0.95f);
		Gui ("HomeBTS", 0.05f, 0.95f);
		Gui ("StartTxt", 0.5f, 0.05f);
		Gui ("Board1", 2, 0.25f);
		Gui ("Board2", 2, 0.25f);
		Gui ("Board3", 2, 0.25f);
		Gui ("NextBt", 0.68f, -0.5f);
		Gui ("BoyChar", 0.07f, -1.33f);
	}
}
