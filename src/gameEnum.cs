/*
 * Holds static values shared across scenes: a 30-slot int array named RemainingTimes and a set of
 * fixed strings. Nothing in this class reads or writes them, and its Start is empty.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour {
                                                        
      /// <summary>
      /// Every slot starts at zero until other code fills it.
      /// </summary>
      public static int[] RemainingTimes = new int[30];
	public static string totmoney="totmoney";
     public static string LevelsUnlocked = "LevelsUnlocked1";
     public static string GunNumber1="bike1data11";
	 public static string GunNumber2="bike2data21";
	 public static string GunNumber3="bike3data31";
	 public static string GunNumber4="bike4data41";
	 public static string GunNumber5="bike4data51";
	 public static string NoAds="NoAds";
	 public static string gplusclicked = "gplus";
	 
	// Use this for initialization
	void Start () {
	
	}

}
