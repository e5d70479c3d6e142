// Plug-in replacement, not the iTween package: a small tween component written from its callers.
// MoveTo (position), ScaleTo (localScale) and FadeTo (a GUITexture's alpha) move the x, y, z or alpha
// they name, linearly, from where they stand when the delay ends, and send oncomplete at the end.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every tween moves linearly whatever easetype is passed, unlike iTween, whose default ease is
/// easeOutExpo, and FadeTo changes only a GUITexture's alpha, where iTween also fades renderer
/// materials.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	class Tween
	{
		public string kind;
		public Hashtable args;
		public float elapsed;
		public float[] from;
	}

	static readonly string[] axes = { "x", "y", "z" }, alpha = { "alpha" };
	List<Tween> tweens = new List<Tween> ();

	/// <summary>Keys in any letter case.</summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Add (target, "move", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Add (target, "scale", args); }
	public static void FadeTo (GameObject target, Hashtable args) { Add (target, "fade", args); }

	static void Add (GameObject target, string kind, Hashtable args)
	{
		iTween runner = target.GetComponent<iTween> () ?? target.AddComponent<iTween> ();
		runner.tweens.Add (new Tween { kind = kind, args = args });
	}

	static float Number (Hashtable args, string key, float fallback) { return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : fallback; }

	float[] Read (string kind)
	{
		if (kind == "fade")
			return new [] { guiTexture ? guiTexture.color.a : 0 };
		Vector3 v = kind == "move" ? transform.position : transform.localScale;
		return new [] { v.x, v.y, v.z };
	}

	void Write (string kind, float[] v)
	{
		if (kind == "move")
			transform.position = new Vector3 (v [0], v [1], v [2]);
		else if (kind == "scale")
			transform.localScale = new Vector3 (v [0], v [1], v [2]);
		else if (guiTexture)
			guiTexture.color = new Color (guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, v [0]);
	}

	void Update ()
	{
		foreach (Tween t in tweens.ToArray ())
		{
			t.elapsed += Time.deltaTime;
			float delay = Number (t.args, "delay", 0), time = Number (t.args, "time", 1);
			if (t.elapsed < delay)
				continue;
			if (t.from == null)
				t.from = Read (t.kind);
			float done = time <= 0 ? 1 : Math.Min (1, (t.elapsed - delay) / time);
			float[] v = Read (t.kind);
			string[] keys = t.kind == "fade" ? alpha : axes;
			for (int i = 0; i < keys.Length; i++)
				if (t.args.ContainsKey (keys [i]))
					v [i] = t.from [i] + (Number (t.args, keys [i], 0) - t.from [i]) * done;
			Write (t.kind, v);
			if (done < 1)
				continue;
			tweens.Remove (t);
			if (t.args.ContainsKey ("oncomplete"))
				((t.args ["oncompletetarget"] as GameObject) ?? gameObject).SendMessage ((string)t.args ["oncomplete"]);
		}
	}
}
