/*
 * After this object enters a Camtrigger-tagged trigger, the static iscamcheck flag stays up for a
 * short random wait, then camfollow.angle is reset to zero.
 */
using UnityEngine;
using System.Collections;

public class Camcheck : MonoBehaviour
{
	public static bool iscamcheck;
	int camvalue;
	
	void Start()
	{
		iscamcheck=false;
	}
	
	void OnTriggerEnter(Collider col)
		{
			if(col.gameObject.tag=="Camtrigger")
			{
				StartCoroutine(waitforcam());
				}
		}
	
	IEnumerator waitforcam()
	{
		// The integer overload of Range excludes its upper bound, so the wait is 4 or 5 seconds.
		int timecount=Random.Range(4,6);
		iscamcheck=true;
		
		yield return new WaitForSeconds(timecount);
		camfollow.angle=0;
		
		iscamcheck=false;
		print("asdfasdfasdfasdf");
	}
	

		
}
