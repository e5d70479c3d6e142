/*
 * Keeps a goods object hidden until Move.finishcount reaches 1, then detaches it from its parent,
 * shows it along with its child of the same name, and queues timed iTween moves that lift it,
 * lower it, slide it to xmax and raise it to finalypos.
 */
using UnityEngine;
public class Goods : MonoBehaviour {
	public GameObject goods;
	
	public float ymax;
	public float xmax;
	public float finalypos;
	
	float ymin;
	float xmin;
	
	float goodsxpos;
	float goodsypos;
	
	bool islifted;
	
	void Start ()
	{
		// The start position gives the resting height that later moves return to.
		ymin=transform.position.y;
		xmin=transform.position.x;
		transform.renderer.enabled=false;
		transform.FindChild(name).renderer.enabled=false;
	}
	void Update ()
	{
		if(Move.finishcount==1 && islifted==false)
		{
			transform.parent=null;
			transform.renderer.enabled=true;
			transform.FindChild(name).renderer.enabled=true;
			// Set before the tweens are queued so that they start once, rather than again on every
			// frame while finishcount stays at 1.
			islifted=true;
			iTween.MoveTo(gameObject,iTween.Hash("y",ymax,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			iTween.MoveTo(gameObject,iTween.Hash("y",ymin,"time",1,"delay",1,"easetype","easeOutExpo"));
			iTween.MoveTo(gameObject,iTween.Hash("x",xmax,"time",1.5f,"delay",1.5f,"easetype","easeOutExpo"));
			
			iTween.MoveTo(gameObject,iTween.Hash("y",finalypos,"time",1.5f,"delay",2f,"easetype","easeOutExpo"));
			iTween.MoveTo(gameObject,iTween.Hash("y",ymin,"time",1.5f,"delay",4,"easetype","easeOutExpo"));
			
			
		}
		
	}
	
}
