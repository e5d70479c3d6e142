using UnityEngine;

/// <summary>
/// Counts the train's arrival at Finish; once the goods are unloaded the time left is saved and
/// the level-complete screen loads.
/// </summary>
public class Move : MonoBehaviour {
	public static bool isbackcheck;
	public static int finishcount;

	void Start () {
		finishcount = 0;
	}

	void OnCollisionEnter (Collision col) {
		if (col.gameObject.name == "Finish") {
			finishcount++;
			// The last Goods tween ends 5.5s after the arrival.
			Invoke ("LevelDone", 6f);
		}
	}

	void LevelDone () {
		// SelectLevel reads this key to give the next level its time.
		PlayerPrefsX.GetIntArray ("gameEnum.RemainingTime").CopyTo (gameEnum.RemainingTimes, 0);
		gameEnum.RemainingTimes [Menu.CurrentLevel - 1] = StartGame.totalTime;
		PlayerPrefsX.SetIntArray ("gameEnum.RemainingTime", gameEnum.RemainingTimes);
		Application.LoadLevel ("LevelComplete");
	}
}
