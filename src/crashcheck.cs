using UnityEngine;

/// <summary>
/// Any hit but the Finish is a crash and shows the fail screen.
/// </summary>
public class crashcheck : MonoBehaviour {
	public static bool Levelfail;

	void OnCollisionEnter (Collision col) {
		if (col.gameObject.name != "Finish") {
			Levelfail = true;
			LevelFail.Tryagain.SetActive (true);
		}
	}
}
