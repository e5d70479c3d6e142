using UnityEngine;

/// <summary>
/// GUITexture insets are laid out for a 960x640 screen and scaled to the one the game runs on.
/// </summary>
public class GUIUtils {
	public static GUITexture FindAndFit (string name) {
		GUITexture tex = GameObject.Find (name).guiTexture;
		float sx = Screen.width / 960f, sy = Screen.height / 640f;
		Rect r = tex.pixelInset;
		tex.pixelInset = new Rect (r.x * sx, r.y * sy, r.width * sx, r.height * sy);
		return tex;
	}
}
