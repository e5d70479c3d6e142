/*
 * Raises Move.isbackcheck and stores the trigger's name while this object overlaps a trigger named
 * Backcheck1 or Backcheck2; leaving either clears both.
 */
using UnityEngine;

public class Backcheck : MonoBehaviour
{
	public static string Backname;
	
	void OnTriggerEnter(Collider col)
		{
			if(col.gameObject.name=="Backcheck1" || col.gameObject.name=="Backcheck2")
			{
			Move.isbackcheck=true;
			Backname=col.gameObject.name;
			}
		}
	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.name=="Backcheck1" || col.gameObject.name=="Backcheck2")
		{
			Move.isbackcheck=false;
			Backname=string.Empty;
		}
	}
	
		
}
