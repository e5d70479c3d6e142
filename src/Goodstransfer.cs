/*
 * When Move.finishcount reaches 1, detaches this object and runs one iTween sequence: up to ypos,
 * across to xpos, then to finalypos.
 */
using UnityEngine;
public class Goodstransfer : MonoBehaviour {
	public float xpos;
	public float ypos;
	public float finalypos;
	 float startposx;
	 float startposy;
	 bool islifted;
	void Start()
	{
		startposx=transform.position.x;
		startposy=transform.position.y;
	}
	void Update ()
	{
		if(Move.finishcount==1 && islifted==false)
		{
			// Set first so the sequence is queued once, not on every frame while finishcount stays
			// at 1.
			islifted=true;
			transform.parent=null;
			iTween.MoveTo(gameObject,iTween.Hash("y",ypos,"time",0.5f,"delay",1f,"easetype","easeOutExpo"));
			iTween.MoveTo(gameObject,iTween.Hash("x",xpos,"time",1f,"delay",1.5f,"easetype","easeOutExpo"));
			iTween.MoveTo(gameObject,iTween.Hash("y",finalypos,"time",1.5f,"delay",2f,"easetype","easeOutExpo"));
		}
	
	}
}
