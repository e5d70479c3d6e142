/*
 * Moves the object back and forth on x between endx and startx with no end, each leg lasting
 * `speed` seconds. complete1 and complete2 start each other through iTween OnComplete callbacks.
 */
using UnityEngine;

public class MovingObjScript : MonoBehaviour {
	
	public float startx = 11f,endx = -9f,speed = 1f;


	// Use this for initialization
	void Start () {

		iTween.MoveTo(gameObject,iTween.Hash("x",endx ,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete1"));
	}
	void complete1()
	{

		iTween.MoveTo(gameObject,iTween.Hash("x",startx ,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete2"));

	}
	void complete2()
	{
		iTween.MoveTo(gameObject,iTween.Hash("x",endx,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete1"));
	}
}
