/*
 * Runs the level-complete screen. Awake asks the ads manager for a popup ad; Start fits the
 * GUITextures, hides the cup and store page, loads the firework prefabs from Resources and calls
 * tweens. tweens fades in the board, slides in text and buttons, and schedules the cup, star
 * animations and bursts through delays and Invoke. Update spins the rays and sends each left click
 * to home, next level, more games or share.
 */
using UnityEngine;
public class Levelcomplete : MonoBehaviour {
	public static GameObject LevelComp;
	
	GUITexture LevelcompleteRef;
	
	public static GUITexture HomeBTN;
	public static GUITexture PlayBTN;
	GUITexture MoreGamesBTN;
	GUITexture LevelcomTxt;
	
	GUITexture LevelStars;
	GUITexture LB;
	GUITexture Share;
	GUITexture Facebook;
	GUITexture Storebt;
	GUITexture prw;
	GUITexture cup1;
	
	GUITexture Star1;
	GUITexture Star2;
	GUITexture Star3;
	
	GameObject Effect;
	GameObject Board;
	GameObject raysbig;
	GameObject effstar1;
	
	
	GameObject Effectposi;
	GameObject Effectstar1;
	GameObject Effectstar2;
	GameObject Effectstar3;
	
	/// <summary>
	/// Set in Start, so it is null for anything that reads it earlier.
	/// </summary>
	public static Levelcomplete mee;	
	Color cc;
	
	public GameObject StorePage;
	
	int mystar;
	
	void Awake()
	{
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
		}
	}
	
	void Start () {
		mee=this;
		StorePage.SetActive(false);
		Board=GameObject.Find("Board");
		// The board becomes transparent at once, so that tweens can fade it in from zero.
		iTween.FadeTo(Board,iTween.Hash("alpha",0,"time",0.1,"delay",0));
		
		Effect=Resources.Load("Fireworks")as GameObject;
		effstar1=Resources.Load("Fireworks2")as GameObject;
		
		Effectposi=GameObject.Find("Effectposi");
		Effectstar1=GameObject.Find("Effectstar1");
		Effectstar2=GameObject.Find("Effectstar2");
		Effectstar3=GameObject.Find("Effectstar3");
		
		LevelComp=GameObject.Find("LevelComplete");
		raysbig=GameObject.Find("raysbig");
		
		cup1=GUIUtils.FindAndFit("cup1");
		// cc starts as the default all-zero colour and only alpha is set, so the cup stays
		// invisible until effects tints it.
		cc.a=0;
		cup1.color=cc;
		HomeBTN=GUIUtils.FindAndFit("HomeBTN");
		
		MoreGamesBTN=GUIUtils.FindAndFit("MoreGamesBTN");
		
		
		PlayBTN=GUIUtils.FindAndFit("PlayBTN");
		LevelcomTxt=GUIUtils.FindAndFit("LevelcomTxt");
		LevelStars=GUIUtils.FindAndFit("LevelStars");
		LB=GUIUtils.FindAndFit("LB");
		Share=GUIUtils.FindAndFit("Share");
		Facebook=GUIUtils.FindAndFit("Facebook");
		Star1=GUIUtils.FindAndFit("Star1");
		Star2=GUIUtils.FindAndFit("Star2");
		Star3=GUIUtils.FindAndFit("Star3");
		// mystar decides how many stars animate and burst; at 3, Star2 and Star3 chain on and
		// stareff2 and stareff3 are both invoked.
		mystar=3;
		tweens();
	}
	
	void RequestToLoadAds()
	{
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		}
	}
	public void tweens()
	{
		iTween.FadeTo(Board,iTween.Hash("alpha",1,"time",0.5,"delay",0.2));
		
		iTween.MoveTo(LevelcomTxt.gameObject,iTween.Hash("x",0.286,"y",0.835,"z",2,"time",1,"delay",0.3,"easetype",iTween.EaseType.linear));
		
		iTween.MoveTo(HomeBTN.gameObject,iTween.Hash("x",0.5,"time",1,"delay",0.6,"easetype","easeInBack"));
		iTween.MoveTo(MoreGamesBTN.gameObject,iTween.Hash("x",0.6,"y",0.15,"time",1,"delay",0.7,"easetype","easeInBack"));
		iTween.MoveTo(PlayBTN.gameObject,iTween.Hash("x",0.4,"time",1,"delay",0.8,"easetype","easeInBack"));
		iTween.MoveTo(Share.gameObject,iTween.Hash("x",0.3,"time",1,"delay",0.7,"easetype","easeInBack"));
		
		
		iTween.MoveTo(LevelStars.gameObject,iTween.Hash("x",0.15,"y",0.02,"z",2,"time",0.8,"delay",0.2,"easetype","easeInBack"));
		
		// Star1 animates on its own timer and chains Staranim2, which chains Staranim3, by onComplete.
		iTween.ScaleTo(Star1.gameObject,iTween.Hash("x",0,"time",0.5,"delay",2.8,"onComplete","Staranim2","onCompleteTarget",gameObject));
		iTween.FadeTo(Star1.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",2.8));
		// The cup scales from 1.8s, and its onComplete at 2.3s requests an ad.
		iTween.ScaleTo(cup1.gameObject,iTween.Hash("x",0,"y",0,"z",1,"time",0.5,"delay",1.8,"onComplete","RequestToLoadAds","onCompleteTarget",gameObject));
		
		// Fireworks go off at 2s and star bursts at 3, 3.5 and 4s, close to when each star is set
		// to appear.
		Invoke("effects",2f);
		Invoke("stareff1",3f);
		if(mystar>=2)
		{
			Invoke("stareff2",3.5f);
		}
		if(mystar>=3)
		{
			Invoke("stareff3",4f);
		}
	}
	
	void stareff1()
	{
	// Each star burst clone is destroyed one second after it spawns.
	GameObject clone=Instantiate(effstar1, Effectstar1.transform.position,Effectstar1.transform.rotation)as GameObject;
		Destroy(clone,1);
	}
	
	void stareff2()
	{
	GameObject clone=Instantiate(effstar1, Effectstar2.transform.position,Effectstar2.transform.rotation)as GameObject;
		Destroy(clone,1);
	}
	void stareff3()
	{
	GameObject clone=Instantiate(effstar1, Effectstar3.transform.position,Effectstar3.transform.rotation)as GameObject;
		Destroy(clone,1);
	}
	
	void effects()
	{
		
	GameObject clone=Instantiate(Effect, Effectposi.transform.position,Effectposi.transform.rotation)as GameObject;
		// Once the fireworks start, the cup changes from fully transparent to a grey,
		// semi-transparent tint.
		cc.r=0.6f;
		cc.g=0.6f;
		cc.b=0.6f;
		cc.a=0.6f;
		cup1.color=cc;
		
		Destroy(clone,1f);
	}
	
	
	
	void Staranim2()
	{
		// Called when Star1's scale tween ends; with fewer than two stars the chain stops here and
		// Star3 is never reached.
		if(mystar>=2)
		{
			iTween.ScaleTo(Star2.gameObject,iTween.Hash("x",0,"y",0,"z",1,"time",0.5,"delay",0,"onComplete","Staranim3","onCompleteTarget",gameObject));
			iTween.FadeTo(Star2.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",0));
		}
	}
	void Staranim3()
	{
		if(mystar>=3)
		{
			iTween.ScaleTo(Star3.gameObject,iTween.Hash("x",0,"y",0,"z",1,"time",0.5,"delay",0));
			iTween.FadeTo(Star3.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",0));
		}
	}
	
	
	
	void Update () {
		// Turns 0.05 degrees about z each frame, so the speed follows the frame rate.
		raysbig.transform.Rotate(0f,0f,0.05f);
		if(Input.GetMouseButtonDown(0))
		{
			 MovementControl(Input.mousePosition);
		}	
		
	}
	void MovementControl(Vector2 position)
	{
		// Store.mee is read only when the click falls inside the home button, because &&
		// short-circuits; home and play do nothing while the store is open.
		if(HomeBTN.GetScreenRect().Contains(position)==true && Store.mee.isStore==false)
		{
			Application.LoadLevel("menu_test");
		}
		
		
		// Logs the current level and the saved unlocked count on every click.
		print(Menu.CurrentLevel+":..lvno.:"+PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		
		if(PlayBTN.GetScreenRect().Contains(position)==true && PlayBTN.gameObject.activeInHierarchy==true && Store.mee.isStore==false)
		{
			// Advances to the next level, which is loaded and saved as unlocked unless more already are.
			Menu.CurrentLevel++;
			// Scene names are Level plus the number, so leaving level 4 loads Level5 and saves 5
			// if the stored value was lower.
			Menu.LevelNo="Level"+Menu.CurrentLevel;
			Application.LoadLevel(Menu.LevelNo);
			// Saved after the load call, which only takes effect at the end of the frame.
			if(Menu.CurrentLevel>PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
				PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, Menu.CurrentLevel);
		}
		if(MoreGamesBTN.GetScreenRect().Contains(position)==true && MoreGamesBTN.gameObject.activeInHierarchy==true && OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowMoreGames();
		}
		// Share, like More Games, is ignored when no live ads manager exists.
		if(Share.GetScreenRect().Contains(position)==true && Share.gameObject.activeInHierarchy==true && OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.Share();
		}
	}
}
