/*
 * Shows a map that scrolls with horizontal drags and picks a level on release. While pressed, each
 * frame's mouse x change is turned into an offset in screen widths and applied as a translation.
 * After release the offset decays, giving a glide, and x is clamped to [0.166, 15.78]. On release,
 * a raycast under the mouse checks for Home or a `Lv` object, and isMoving blocks a level pick
 * during a swipe.
 */
using UnityEngine;

public class SelectLevelNew : MonoBehaviour {
	
	GUITexture AllLevels1,AllLevels2;
	GameObject[] Levels ;	
	Vector3[] LvlPosi;
	public int LevelsNo = 1;
	GameObject MAP;
    public GameObject Effect;   
	Ray ray = new Ray();
	RaycastHit hit = new RaycastHit();
	Vector3[] Ls_effectsposi = new Vector3[30];
	float XX;
	float YY;
	float minimumDrag = 20.0f;
	Vector3 camdif = new Vector3();
	float tempx,tempy;
	Vector2 currentPos;
	bool canPlayerMove;
	string levelName;
	Vector3 initposi = new Vector3();
	Vector3 diff = new Vector3();
    Vector3 speed = new Vector3(0,2,0);
	bool onpress;
	float xdiff = 0, initx;
	float offset = 0.0023f;
	bool isMoving;

	void Start () {
		Input.multiTouchEnabled = false;

		isMoving = false;
		MAP = GameObject.Find ("MAP");
		Levels = new GameObject[30];
		LvlPosi = new Vector3[LevelsNo];
		// Finds Lv1..Lv30 and deactivates each, then the second loop turns all 30 back on.
		for (int i=1; i<=Levels.Length; i++) {
			Levels [i - 1] = GameObject.Find ("Lv" + i);
			Levels [i - 1].SetActive (false);
		}
		for (int i=0; i<Levels.Length; i++) {
			Levels [i].SetActive (true);
		}
	}

	void Update () {
        // Spins the effect 2 degrees around y each frame.
        Effect.transform.Rotate(speed);
		if (Input.GetMouseButtonDown (0)) {
			onpress = true;
			initx = Input.mousePosition.x;
		}

		if(Input.GetMouseButtonUp(0))  
		{
			onpress = false;
			MovementControl (Input.mousePosition);
		}
		// xdiff is still the value from the previous frame here, so a release while the pointer
		// moved more than 0.5 px per frame counts as a swipe, and no level is picked.
		if (xdiff < -0.5f || xdiff > 0.5f) {
			isMoving = true;
		}
		else {
			isMoving = false;
		}

		if (onpress) {
			xdiff = Input.mousePosition.x - initx;
			initx = Input.mousePosition.x;
			// Offset is measured in screen widths: a 96 px step on a 960 px screen gives 0.1, and
			// the object moves -0.1 on x.
			offset = xdiff /Screen.width;
		}
		else {
			// After release the offset keeps 95% per frame (0.1 → 0.095 → 0.09025), so the map
			// glides to a stop.
			offset = offset*0.95f;
		}
		transform.Translate (-offset, 0, 0);
		if (transform.position.x < 0.166) {
			transform.position = new Vector3 (0.166f, transform.position.y, transform.position.z);
		}

		if (transform.position.x > 15.78) {
			transform.position = new Vector3 (15.78f, transform.position.y, transform.position.z);
		}

	}
	void MovementControl(Vector2 position){
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit)) {

			if(hit.transform.gameObject.name =="Home"){
				Application.LoadLevel ("menu_test");
			}

			for (int j=1; j<=Levels.Length; j++) {
				if (hit.transform.gameObject.name == "Lv" + j && !isMoving ) {
					Menu.CurrentLevel = j;
					Menu.LevelNo = "Level" + j;
					// Every level chosen here starts with initTime 30, unlike SelectLevel, which
					// reads a saved value.
					StartGame.initTime = 30;
					if (j == 1) { 
						Application.LoadLevel ("Help");
					} else {
						Application.LoadLevel (Menu.LevelNo);
					}
					
				}
			}
		}
	}

}
