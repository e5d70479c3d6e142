/*
 * Runs a three-page tutorial. At start the boy character slides into view, and when he arrives the
 * first board, the next button and a bobbing arrow appear. Clicks on the next button, checked
 * through `count`, swap the boy and the elephant and replace the board twice. The last page hides
 * the next button and shows Go, which loads Level1. Each arrow bobs by chaining iTween callbacks
 * to itself and flipping its `dir` field between 1 and 2; setting that field to 3 ends the loop.
 */
using UnityEngine;

public class Help : MonoBehaviour {

	GUITexture Elephant, Board1, Board2, Board3, NextBt, BoyChar,Timer,HomeBTS,StartTxt,Go;
	/// <summary>
	/// charintposi sits below the visible area (y -1.33) and charmainposi is on screen, so a
	/// character is shown or hidden by tweening it between the two.
	/// </summary>
	Vector3 charintposi = new Vector3 (0.07f, -1.33f, 1f),charmainposi = new Vector3 (0.07f, -0.016f, 1f);
	/// <summary>
	/// count is the page the next button leads from (1 or 2). dir1 to dir3 hold each arrow's bob
	/// state: 1 and 2 alternate, and any other value stops the chain.
	/// </summary>
	int count , dir1 = 1, dir2 = 1,dir3 = 1;
	GUITexture DirectionArrow,DirectionArrow1,DirectionArrow2;
	// Use this for initialization
	void Start () {
		dir1 = 1;
		dir2 = 1;
		dir3 = 1 ;
		count = 1 ;
		Elephant = GUIUtils.FindAndFit ("Elephant");
		DirectionArrow = GUIUtils.FindAndFit ("DirectionArrow");
		DirectionArrow1 = GUIUtils.FindAndFit ("DirectionArrow1");
		DirectionArrow2 = GUIUtils.FindAndFit ("DirectionArrow2");
		Go = GUIUtils.FindAndFit ("Go");
		Go.gameObject.SetActive(false);

		Timer = GUIUtils.FindAndFit ("Timer");
		HomeBTS = GUIUtils.FindAndFit ("HomeBTS");
		StartTxt = GUIUtils.FindAndFit ("StartTxt");
		Board1 = GUIUtils.FindAndFit ("Board1");
		Board2 = GUIUtils.FindAndFit ("Board2");
		Board3 = GUIUtils.FindAndFit ("Board3");
		NextBt = GUIUtils.FindAndFit ("NextBt");
		BoyChar = GUIUtils.FindAndFit ("BoyChar");
		// The onComplete callback runs HelpBoad only after the boy arrives, so board 1 never shows
		// before he is in place.
		iTween.MoveTo(BoyChar.gameObject,iTween.Hash("x",charmainposi.x,"y",charmainposi.y,"z",charmainposi.z,"time",0.5f,"delay",0.2,"easetype","easeInOut","onComplete","HelpBoad","onCompleteTarget",gameObject));
	}

	void HelpBoad()
	{
		print ("board1..");
		iTween.MoveTo(NextBt.gameObject,iTween.Hash("x",0.68,"y",0.22,"time",1f,"delay",0.6));
		iTween.MoveTo(Board1.gameObject,iTween.Hash("x",0.26,"y",0.25,"time",0.5f,"delay",0.5,"easetype","easeOutBack"));
		// A zero-time move snaps the arrow to its upper height, and its callback starts the
		// Directions loop.
		iTween.MoveTo(DirectionArrow.gameObject,iTween.Hash("x",0.47,"y",0.8,"time",0f,"delay",0,"eastype",iTween.EaseType.linear,"onComplete","Directions","onCompleteTarget",gameObject)); 

	}

	void Directions()
	{
		// Each call tweens the arrow to the other height and names itself as the callback, so y
		// goes 0.8 → 0.7 → 0.8 and so on until dir1 leaves {1, 2}.
		if (dir1 == 1) {
			dir1 = 2 ;
			iTween.MoveTo(DirectionArrow.gameObject,iTween.Hash("x",0.47,"y",0.7,"time",0.6f,"delay",0.2f,"eastype",iTween.EaseType.linear,"onComplete","Directions","onCompleteTarget",gameObject));
		}
		else if (dir1 == 2) {
			dir1 = 1 ;
			iTween.MoveTo(DirectionArrow.gameObject,iTween.Hash("x",0.47,"y",0.8,"time",0.6f,"delay",0.2f,"eastype",iTween.EaseType.linear,"onComplete","Directions","onCompleteTarget",gameObject));
		}
	}

	void Directions1()
	{
		// Same scheme as Directions, between y 0.7 and 0.75 at x 0, with shorter 0.2 s legs and no
		// delay.
		if (dir2 == 1) {
			dir2= 2;
			iTween.MoveTo(DirectionArrow1.gameObject,iTween.Hash("x",0f,"y",0.7f,"time",0.2f,"delay",0,"eastype",iTween.EaseType.linear,"onComplete","Directions1","onCompleteTarget",gameObject)); 
		}
		else if(dir2 ==2) {
			dir2 = 1 ;
			iTween.MoveTo(DirectionArrow1.gameObject,iTween.Hash("x",0f,"y",0.75,"time",0.2f,"delay",0,"eastype",iTween.EaseType.linear,"onComplete","Directions1","onCompleteTarget",gameObject)); 
		}
	}

	void Directions2()
	{
		// Same scheme again, between y 0.35 and 0.39 at x 0.86.
		if (dir3 == 1) {
			dir3 = 2 ;
			iTween.MoveTo(DirectionArrow2.gameObject,iTween.Hash("x",0.86f,"y",0.35,"time",0.2f,"delay",0,"eastype",iTween.EaseType.linear,"onComplete","Directions2","onCompleteTarget",gameObject)); 
		}
		else if (dir3 == 2) {
			dir3 = 1;
			iTween.MoveTo(DirectionArrow2.gameObject,iTween.Hash("x",0.86f,"y",0.39,"time",0.2f,"delay",0,"eastype",iTween.EaseType.linear,"onComplete","Directions2","onCompleteTarget",gameObject)); 
		}
	}

	void HelpBoad1()
	{
		print ("board2..");
		// Setting count to 2 makes the next click on the button go to HelpBoad2.
		count = 2 ;
		iTween.MoveTo(BoyChar.gameObject,iTween.Hash("x",charintposi.x,"y",charintposi.y,"z",charintposi.z,"time",0.2f,"delay",0.2,"easetype","easeInOut"));
		iTween.MoveTo(Elephant.gameObject,iTween.Hash("x",charmainposi.x,"y",charmainposi.y,"z",charmainposi.z,"time",0.5f,"delay",0.3,"easetype","easeInOut"));
		iTween.MoveTo(Board1.gameObject,iTween.Hash("x",-2,"y",0.04,"time",0.5f,"delay",0.2,"easetype","easeInBack"));
		iTween.MoveTo(Board2.gameObject,iTween.Hash("x",0.26,"y",0.25,"time",0.8f,"delay",0.5,"easetype","easeOutBack"));
		// With dir1 at 3, neither branch in Directions matches, so the first arrow's chain issues
		// no further move.
		dir1 = 3;
		DirectionArrow.gameObject.SetActive(false);
		iTween.MoveTo(DirectionArrow2.gameObject,iTween.Hash("x",0.86f,"y",0.39,"time",0f,"delay",0,"eastype",iTween.EaseType.linear,"onComplete","Directions2","onCompleteTarget",gameObject)); 

	}
	void HelpBoad2()
	{
		print ("board3..");
		// Hiding NextBt ends the page advance, because clickcontrol ignores inactive buttons.
		NextBt.gameObject.SetActive (false);
		Go.gameObject.SetActive (true);
		iTween.MoveTo(Elephant.gameObject,iTween.Hash("x",charintposi.x,"y",charintposi.y,"z",charintposi.z,"time",0.2f,"delay",0.2,"easetype","easeInOut"));
		iTween.MoveTo(BoyChar.gameObject,iTween.Hash("x",charmainposi.x,"y",charmainposi.y,"z",charmainposi.z,"time",0.5f,"delay",0.3,"easetype","easeInOut"));
		iTween.MoveTo(Board2.gameObject,iTween.Hash("x",-2,"y",0.04,"time",0.5f,"delay",0.2,"easetype","easeInBack"));
		// Gogo runs only after board 3 lands, and it slides Go into the spot NextBt used (0.68,
		// 0.22).
		iTween.MoveTo(Board3.gameObject,iTween.Hash("x",0.26,"y",0.25,"time",0.5f,"delay",0.8,"easetype","easeOutBack","onComplete","Gogo","onCompleteTarget",gameObject));
		iTween.MoveTo(DirectionArrow1.gameObject,iTween.Hash("x",0f,"y",0.75,"time",0.0f,"delay",0,"eastype",iTween.EaseType.linear,"onComplete","Directions1","onCompleteTarget",gameObject)); 
		// Stops the second arrow's chain, as dir1 = 3 did for the first.
		dir3 = 3;
		DirectionArrow2.gameObject.SetActive (false);

	}
	void Gogo()
	{
		iTween.MoveTo(Go.gameObject,iTween.Hash("x",0.68,"y",0.22,"time",1f,"delay",0.2));

	}
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}
	}

	void clickcontrol(Vector2 pos)
	{
		// The active check means Go only reacts once HelpBoad2 has enabled it.
		if (Go.GetScreenRect().Contains(pos) && Go.gameObject.activeInHierarchy) 
		{
			Application.LoadLevel ("Level1");
		}
		if (NextBt.GetScreenRect().Contains(pos) && NextBt.gameObject.activeInHierarchy) 
		{
			// A click on the next button goes from page 1 to page 2, or from page 2 to page 3.
			if(count == 1)
			{
				HelpBoad1();
			}
			else if (count == 2)
			{
				HelpBoad2();
			}
		}
	}
}
