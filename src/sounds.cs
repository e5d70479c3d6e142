using UnityEngine;

/// <summary>
/// Sound cues of a level, on the SoundManger object. A clip still playing is not restarted.
/// </summary>
public class sounds : MonoBehaviour {
	public AudioClip arrowtrack, timer, horn, trainengine, trainstop, trainstart;

	public void ArrowTrack () { play (arrowtrack); }
	public void Timer () { play (timer); }
	public void HornSound () { play (horn); }
	public void TrainEngine () { play (trainengine); }
	public void TrainStop () { play (trainstop); }
	public void TrainStart () { play (trainstart); }

	void play (AudioClip clip) {
		if (audio.clip == clip && audio.isPlaying)
			return;
		audio.clip = clip;
		audio.Play ();
	}
}
