/*
 * Pushes this object along its local -z by the static `Speed` each frame while the static
 * `TrainStart` is true. On touching an object named "Finish" it sets `Speed` to 0 and calls
 * `ChangeTrack.me.ResetTrain`.
 */
using UnityEngine;

public class MenuAddForce : MonoBehaviour
{


	GameObject fr, bk;
	public static bool TrainStart;
	public static string Levels;
	public static MenuAddForce mee;
	public static int count;
	public static float Speed = 0.023f;
		// Use this for initialization
	void Start () {
		TrainStart = true;
		mee=this;
		fr = transform.FindChild ("frontdir").gameObject;
		bk = transform.FindChild ("backdir").gameObject;


	}
	void Update()
	{
		if (TrainStart) {
				transform.Translate (-Vector3.forward * Speed);
		}

				
	}
	
	
	
	
	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.name == "Finish") 
		{

			// Speed is static, so zeroing it halts every instance until something assigns it
			// again.
			Speed = 0 ;
			ChangeTrack.me.ResetTrain();

		}
	}
	
	




}
