/*
 * Drives the level-failed screen. Start fits the GUITextures, stretches the black screen over the
 * display, hides the Tryagain object and the store page, and slides the buttons and banner into
 * place with iTween. When the More Games tween ends, an ad is requested. Each left click is then
 * hit-tested against the buttons to go home, open the store, reload the level or show more games.
 */
using UnityEngine;
public class LevelFail : MonoBehaviour {
	public static GameObject Tryagain;
	GUITexture Lvlfail;
	GUITexture Tryagainbtn;
	GUITexture MoreGamesBT;
	GUITexture HomeBT;
	GUITexture StoreBT;
	public static GUITexture BlackScreen;
	public GameObject StorePage;
	
	void Start()
	{
		StorePage.SetActive(false);
		StoreBT=GUIUtils.FindAndFit("StoreBT");
		Tryagainbtn=GUIUtils.FindAndFit("Tryagainbtn");
		MoreGamesBT=GUIUtils.FindAndFit("MoreGamesBT");
		HomeBT=GUIUtils.FindAndFit("HomeBT");
		Lvlfail=GUIUtils.FindAndFit("Lvlfail");
		BlackScreen=GUIUtils.FindAndFit("BlackScreen");
		// pixelInset is in screen pixels, so a 1280x720 display gives Rect(0,0,1280,720).
		BlackScreen.pixelInset =new Rect(0,0,Screen.width,Screen.height);
		Tryagain=GameObject.Find("Tryagain");
		Tryagain.SetActive(false);
		iTween.MoveTo(Tryagainbtn.gameObject,iTween.Hash("x",0.47,"y",0.32,"z",2,"time",0.5,"delay",0.5,"easetype",iTween.EaseType.linear));
		// onComplete calls RequestToLoadAds on this object when this tween ends, one second after
		// Start (0.5 delay plus 0.5 time).
		iTween.MoveTo(MoreGamesBT.gameObject,iTween.Hash("x",0.62,"y",0.32,"z",2,"time",0.5,"delay",0.5,"easetype",iTween.EaseType.linear,"onComplete","RequestToLoadAds","onCompleteTarget",gameObject));
		iTween.MoveTo(HomeBT.gameObject,iTween.Hash("x",0.33,"y",0.32,"z",2,"time",0.6,"delay",0.5,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Lvlfail.gameObject,iTween.Hash("x",0.25,"y",0.25,"z",0,"time",0.4,"delay",0.2,"easetype",iTween.EaseType.linear));
	}
	
	void RequestToLoadAds()
	{
		// A Unity object tests false when it is missing or destroyed, so no ad is shown without a
		// live manager.
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		}
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			 MovementControl(Input.mousePosition);
		}	
	}
	void MovementControl(Vector2 position)
	{
		// The checks are separate ifs, not else-ifs, so a click inside overlapping rects fires
		// every button it hits.
		if(HomeBT.GetScreenRect().Contains(position)==true && HomeBT.gameObject.activeInHierarchy==true )
		{	
			Application.LoadLevel("menu_test");
			// crashcheck.Levelfail is cleared on both exits that load a scene, home and try again.
			crashcheck.Levelfail=false;
		}
		if(StoreBT.GetScreenRect().Contains(position)==true && HomeBT.gameObject.activeInHierarchy==true)
		{
			iTween.MoveTo(StorePage,iTween.Hash("x",0,"time",0.5,"delay",0));
			StorePage.SetActive(true);
			Store.mee.isStore=true;
		}
		if(Tryagainbtn.GetScreenRect().Contains(position)==true && Tryagainbtn.gameObject.activeInHierarchy==true)
		{
			// Reloads the failed level by the scene name stored in Menu.LevelNo.
			Application.LoadLevel(Menu.LevelNo);
			crashcheck.Levelfail=false;
		}
		if(MoreGamesBT.GetScreenRect().Contains(position)==true && MoreGamesBT.gameObject.activeInHierarchy==true && OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowMoreGames();
		}
	}
}
