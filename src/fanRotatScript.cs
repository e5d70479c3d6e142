/*
 * Spins the object every frame by speed degrees about the axis named "x" or "y". Any other value
 * leaves the angle at zero.
 */
using UnityEngine;

public class fanRotatScript : MonoBehaviour {
 public string axis="x";
 private Vector3 anglee=new Vector3(0,0,0);
 public  float speed=1;
 void Update () {
if(axis=="x")
anglee.x=speed;

if(axis=="y")
anglee.y=speed;

// The turn is per frame, not scaled by Time.deltaTime, so the spin rate follows the frame rate.
transform.Rotate(anglee);

 }
}
