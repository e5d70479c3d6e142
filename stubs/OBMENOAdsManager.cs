// Ads service stand-in, not the ads SDK: it logs what the game asks for (e.g. "ad ShowAd LEVEL_FAIL")
// and shows nothing.
using UnityEngine;

public enum GameState { LEVEL_COMPLETE, LEVEL_FAIL }

public class OBMENOAdsManager : MonoBehaviour
{
	public static OBMENOAdsManager Instance;

	void Awake () { Instance = this; }

	public void ShowAd (GameState state) { print ("ad ShowAd " + state); }
	public void ShowPopupAd (GameState state) { print ("ad ShowPopupAd " + state); }
	public void ShowMoreGames () { print ("ad ShowMoreGames"); }
	public void Share () { print ("ad Share"); }
}
