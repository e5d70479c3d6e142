using UnityEngine;

/// <summary>
/// Level train: drives forward while TrainStart is set, as MenuAddForce does, until it hits something.
/// </summary>
public class AddForce : MonoBehaviour {
	public static bool TrainStart;
	public float Speed = 0.023f;

	void Update () {
		if (TrainStart) {
			transform.Translate (-Vector3.forward * Speed);
		}
	}

	void OnCollisionEnter (Collision col) {
		Speed = 0;
	}
}
