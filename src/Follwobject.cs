/*
 * Copies the Train object's position and rotation onto this object every frame, so it moves
 * rigidly with it; Train must be assigned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Follwobject : MonoBehaviour {
	public GameObject Train;
	Vector3[] trainposi;
	Vector3[] trainrotation;
	GameObject TrainFront;
	void Start () {
	}
	IEnumerator LinkFollow(Vector3 pos1,Vector3 rot)
	{
		
		
		yield return new WaitForSeconds(0.5f);
		
	}
	void Update () {
		transform.position=Train.transform.position;
		transform.rotation=Train.transform.rotation;
		
	}
}
