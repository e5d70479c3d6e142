/*
 * Shows a level select of three sliding maps, each with ten of the 30 level buttons. Next and Back
 * slide maps in and out, and each slide's callback re-shows the arriving page's buttons in a
 * half-transparent grey. Clicking a visible level button sets `Menu` fields and the start time,
 * then loads its scene.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour {

	GUITexture[] Levels = new GUITexture[30];
	GUITexture map1,map2,map3,NextBt,BackBt,Levelselect,Home,BlackScreen;
	Vector3[] LvlPosi = new Vector3[30];
	Vector3 mapposi1 = new Vector3(0,-0.02f,1),mapposi2 = new Vector3(-2,-0.02f,1),mapposi3 = new Vector3(1,-0.02f,1);
	Color col;
	/// <summary>
	/// Page state: 1 is map1, 2 is map2 reached from map1, 3 is map3, and 4 is map2 reached from
	/// map3. States 2 and 4 act the same for both buttons.
	/// </summary>
	int count = 1;
	int lvn;
	// Use this for initialization
	void Start () {

		Home = GUIUtils.FindAndFit ("Home");
		BlackScreen = GUIUtils.FindAndFit ("BlackScreen");
		BlackScreen.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		Levelselect = GUIUtils.FindAndFit ("Levelselect");
		NextBt = GUIUtils.FindAndFit ("NextBt");
		BackBt = GUIUtils.FindAndFit ("BackBt");
		BackBt.gameObject.SetActive (false);
		map1 = GUIUtils.FindAndFit ("Map1");
		map2 = GUIUtils.FindAndFit ("Map2");
		map3 = GUIUtils.FindAndFit ("Map3");
		// Fills slots 0..29 with the buttons named Level1..Level30 and records each one's start
		// position.
		for(int i=1; i<=Levels.Length; i++)
		{
			Levels[i-1]=GUIUtils.FindAndFit ("Level"+i);
			LvlPosi[i-1]= Levels[i-1].transform.position;
			lvn=0;
		}
		// The buttons stay hidden until map1's slide ends, when CheckLevelLocks shows buttons
		// 1-10.
		LockAnim ();
		iTween.MoveTo(Levelselect.gameObject,iTween.Hash("x",0.3,"y",0.88,"z",3,"time",0.5f,"delay",0.2,"easetype","easeOutBack"));
		iTween.MoveTo(map1.gameObject,iTween.Hash("x",mapposi1.x,"y",mapposi1.y,"z",mapposi1.z,"time",1f,"delay",0.4,"onComplete","CheckLevelLocks","onCompleteTarget",gameObject));

	}

	void LockAnim()
	{
		// col starts as all zeros, so this pass hides every button fully. The grey half-alpha it
		// is then set to is the tint the CheckLevelLocks methods apply.
		col.a = 0;
		for (int i=1; i<=Levels.Length; i++) {
			Levels [i - 1].color = col;
			Levels [i - 1].gameObject.SetActive (false);
		}
		col.r = 0.5f;
		col.g = 0.5f;
		col.b = 0.5f;
		col.a = 0.5f;
	}

	void CheckLevelLocks()
	{


		// Shows buttons 1-10 (slots 0-9) with the grey tint left in col by LockAnim.
		for (int i=1; i<=10; i++) {
			Levels [i - 1].color = col;
			Levels [i - 1].gameObject.SetActive (true);


			print ("heloo");
		}
	}
	void CheckLevelLocks2()
	{
		
		
		for (int i=11; i<=20; i++) {
			Levels [i - 1].color = col;
			Levels [i - 1].gameObject.SetActive (true);
			print ("heloo");
		}
	}

	void CheckLevelLocks3()
	{
		
		
		for (int i=21; i<=30; i++) {
			Levels [i - 1].color = col;
			Levels [i - 1].gameObject.SetActive (true);
			print ("heloo");
		}
	}
	void clickcontrol(Vector2 pos)
	{
		if (Home.GetScreenRect().Contains(pos)) 
		{

			Application.LoadLevel ("Menu");
		}
		if (NextBt.GetScreenRect().Contains(pos)) 
		{
		
			if(count== 1)
			{
				count = 2;
				lvn=10;
				LockAnim();
				iTween.MoveTo(map1.gameObject,iTween.Hash("x",mapposi2.x,"y",mapposi2.y,"z",mapposi2.z,"time",1f,"delay",0.2));
				// The callback fires after the 0.4 s delay plus the 1 s slide, so page 2's buttons
				// appear only once map2 is in place.
				iTween.MoveTo(map2.gameObject,iTween.Hash("x",mapposi1.x,"y",mapposi1.y,"z",mapposi1.z,"time",1f,"delay",0.4,"onComplete","CheckLevelLocks2","onCompleteTarget",gameObject));
				BackBt.gameObject.SetActive(true);

			}
			else if(count== 2 || count == 4)
			{
				count = 3;
				lvn=30;
				LockAnim();
				iTween.MoveTo(map2.gameObject,iTween.Hash("x",mapposi2.x,"y",mapposi2.y,"z",mapposi2.z,"time",1f,"delay",0.2));
				iTween.MoveTo(map3.gameObject,iTween.Hash("x",mapposi1.x,"y",mapposi1.y,"z",mapposi1.z,"time",1f,"delay",0.4,"onComplete","CheckLevelLocks3","onCompleteTarget",gameObject));
				NextBt.gameObject.SetActive(false);
			}

		}
		if (BackBt.GetScreenRect().Contains(pos)) 
		{
			if(count == 3)
			{
				count = 4;

				lvn=10;
				LockAnim();
				// Going back, map3 leaves to the right (x 1), while forward moves send maps left
				// to x -2.
				iTween.MoveTo(map3.gameObject,iTween.Hash("x",mapposi3.x,"y",mapposi2.y,"z",mapposi2.z,"time",1f,"delay",0.2));
				iTween.MoveTo(map2.gameObject,iTween.Hash("x",mapposi1.x,"y",mapposi1.y,"z",mapposi1.z,"time",1f,"delay",0.4,"onComplete","CheckLevelLocks2","onCompleteTarget",gameObject));
				NextBt.gameObject.SetActive(true);
			}
			else if(count == 4 || count == 2)
			{
				count = 1;
				lvn=0;
				LockAnim();
				iTween.MoveTo(map2.gameObject,iTween.Hash("x",mapposi3.x,"y",mapposi2.y,"z",mapposi2.z,"time",1f,"delay",0.2));
				iTween.MoveTo(map1.gameObject,iTween.Hash("x",mapposi1.x,"y",mapposi1.y,"z",mapposi1.z,"time",1f,"delay",0.4,"onComplete","CheckLevelLocks","onCompleteTarget",gameObject));
				BackBt.gameObject.SetActive(false);
			}
		}
		// Only active buttons respond, so buttons on pages not shown are ignored.
		for(int i=1; i<=Levels.Length; i++)
		{
			if (Levels [i - 1].GetScreenRect ().Contains (pos) && Levels [i - 1].gameObject.activeInHierarchy) {
				Menu.CurrentLevel = i;
				Menu.LevelNo = "Level" + i;
				// Level 1 opens the Help scene instead of its own scene.
				if (i == 1) { 
					Application.LoadLevel ("Help");
				} else if (i > 20) {
					Menu.LevelNo = "Level" + (i + 10);
					Application.LoadLevel (Menu.LevelNo);
					int[] temp = PlayerPrefsX.GetIntArray ("gameEnum.RemainingTime");
					// The start time is 10 plus the saved entry at i - 2; level 5 reads temp[3].
					// The saved array needs at least i - 1 entries.
					StartGame.initTime = 10 + temp[i - 2];
				} else {
					Application.LoadLevel (Menu.LevelNo); 
					int[] temp = PlayerPrefsX.GetIntArray ("gameEnum.RemainingTime");
					StartGame.initTime = 10 + temp[i - 2];
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}
	}
}
