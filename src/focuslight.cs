/*
 * Blinks the object named "Point light" by counting frames.
 */
using UnityEngine;

public class focuslight : MonoBehaviour {
	

    public float minIntensity = 0.25f;
    public float maxIntensity = 4.5f;
    public float random = 0.1f;
    private Light pl;
	private int num = 1;
    // Use this for initialization
    void Start () 
	{
		pl = GameObject.Find("Point light").light;
     
    }

    void Update () 
	{
	num++;
    random=Random.Range(0.0f,5.0f);
	// Frame 50 sets the intensity to 1 and frame 100 sets it to 0. Because multiples of 100 are
	// also multiples of 50, the second check wins and the light goes off there.
	if(num%50==0)
	{
	 pl.intensity=1;  
	}
	if(num%100==0)
	{
	 pl.intensity=0;	
	}
    }
}
