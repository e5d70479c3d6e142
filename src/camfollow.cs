/*
 * Only a static angle, shared across all code; the component runs nothing.
 */
using UnityEngine;

public class camfollow : MonoBehaviour {
	public static float angle;
}
