using UnityEngine;

/// <summary>
/// Sends the menu train back to where it started, at its starting speed, so it runs again.
/// </summary>
public class ChangeTrack : MonoBehaviour {
	public static ChangeTrack me;
	Vector3 trainposi;
	float trainspeed;

	void Start () {
		me = this;
		trainposi = MenuAddForce.mee.transform.position;
		trainspeed = MenuAddForce.Speed;
	}

	public void ResetTrain () {
		MenuAddForce.mee.transform.position = trainposi;
		MenuAddForce.Speed = trainspeed;
	}
}
