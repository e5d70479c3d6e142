// Plug-in replacement, not the PlayerPrefsX script: an int array kept as one comma-separated
// PlayerPrefs string; a key never set gives an empty array.
using UnityEngine;

public class PlayerPrefsX
{
	public static int[] GetIntArray (string key)
	{
		string saved = PlayerPrefs.GetString (key);
		return saved == "" ? new int[0] : System.Array.ConvertAll (saved.Split (','), int.Parse);
	}

	public static void SetIntArray (string key, int[] values) { PlayerPrefs.SetString (key, string.Join (",", values)); }
}
