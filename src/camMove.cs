/*
 * Awake publishes the instance as the static me; isstart is a plain flag.
 */
using UnityEngine;

public class camMove : MonoBehaviour {
	public static camMove me;
	public bool isstart;

	void Awake () {
		me = this;
	}
}
