/*
 * Keeps exactly one entry of `tracks` and the matching entry of `Textures` active. Each click on
 * this object plays a sound, and only while `AddForce.TrainStart` is false it moves the static
 * `index` forward, wrapping around; with 3 tracks it goes 2 → 0. `Textures` needs at least as many
 * entries as `tracks`.
 */
using UnityEngine;

public class RotateArrow : MonoBehaviour {

	public GameObject[] tracks,Textures;
	bool Rotation;
	public static int index = 0;
	// Use this for initialization
	void Start () {

		index = 0;
		for (int i = 0; i < tracks.Length; i++) {
			tracks [i].SetActive (false);
			Textures [i].SetActive (false);
		}
		tracks [index].SetActive (true);
		Textures [index].SetActive (true);
	}
	
	void OnMouseDown(){
		StartGame.SoundManger.GetComponent<sounds> ().ArrowTrack ();
		if (AddForce.TrainStart == false) {
			index = index + 1;
			if (index >= tracks.Length) {
				index = 0;
			} 
			for (int i = 0; i < tracks.Length; i++) {
				tracks [i].SetActive (false);
				Textures [i].SetActive (false);

			}
			tracks [index].SetActive (true);
			Textures [index].SetActive (true);
		}
	}
	void Update() {

	}

}
