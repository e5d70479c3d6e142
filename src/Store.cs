/*
 * Drives a store panel. Start registers the instance in mee, looks up the panel's GUI textures and
 * slides StorePage in to x 0. Each mouse press is passed to clickcontrol, which tests every
 * button's screen rect separately, so overlapping buttons can all react to one press.
 */
using UnityEngine;

public class Store : MonoBehaviour {
	
  private GUITexture Storeimg;
  private GUITexture StoreBlack;
  private GUITexture Back;
  private GUITexture storebg;
  private GUITexture buy1;
  private GUITexture buy2;
  private GUITexture buy3;
  private GUITexture buy4;
  private GUITexture buy5;
  private GUITexture buy6;
  private GUITexture storelist;
  private GUITexture boardstore;
   private GameObject storepage;
  private Color col;
  private GUITexture[] Buy            = new GUITexture[6];
  private Vector3[] BuyPosi       = new Vector3[6];
  public static GameObject StorePage;
  public static Store mee;
  public bool isStore;
	void Start () {
	mee = this;
	storepage = GameObject.Find ("storepage");
	buy1       = GUIUtils.FindAndFit ("buy1");
	buy2       = GUIUtils.FindAndFit ("buy2");
	buy3       = GUIUtils.FindAndFit ("buy3");
	buy4       = GUIUtils.FindAndFit ("buy4");
	buy5       = GUIUtils.FindAndFit ("buy5");
	buy6       = GUIUtils.FindAndFit ("buy6");
	storelist = GUIUtils.FindAndFit("storelist");
	boardstore        = GUIUtils.FindAndFit("boardstore");
	StorePage  = GameObject.Find("StorePage");
	StoreBlack = GUIUtils.FindAndFit ("StoreBlack");
	Back       = GUIUtils.FindAndFit ("Back");
	
		// Stretches the dark backdrop so it covers the whole screen at the current resolution.
		StoreBlack.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		
	  iTween.MoveTo(StorePage,iTween.Hash("x",0,"time",0.5,"delay",0));

	}
	
	
	void clickcontrol(Vector2 pos){

	  // Back slides the page out to x 3 and clears isStore.
	  if(Back.GetScreenRect().Contains(pos)){
	  iTween.MoveTo(StorePage,iTween.Hash("x",3,"time",0.5,"delay",0));
	  isStore = false;
	 	}
	 
	  // The six buy buttons only write a log line; nothing else changes.
	  if(buy1.GetScreenRect().Contains(pos)){
	   print("no ads willcome");
	  }
	 
	   if(buy2.GetScreenRect().Contains(pos)){
	 
	  print("5 seconds purchased");
	   }
	   
	   if(buy3.GetScreenRect().Contains(pos)){
	
	     print("10 seconds purchased");
		}
		
		if(buy4.GetScreenRect().Contains(pos)){
		  
		   print("30 seconds purchased");
		}
		
		 if(buy5.GetScreenRect().Contains(pos)){
		   
		   print("60 seconds purchased");
		}
		
		if(buy6.GetScreenRect().Contains(pos)){
		   
		   print("180 seconds purchased");
		}
	   
	}
	
	void Update (){
	
		// Only the frame in which the left button goes down counts, so holding it down does not
		// repeat the click.
		if(Input.GetMouseButtonDown(0)){
			clickcontrol(Input.mousePosition);			
		  }  
	}
}
