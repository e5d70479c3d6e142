    /*
     * Runs the level's pre-start countdown. OnGUI draws a clock that counts down from initTime
     * seconds, sounds a horn at 25, 20, 15, 10 and 5, and starts a 3-2-1 slide-in animation at 3.
     * The train starts either when the clock reads 00:00 or when the start button is tapped; both
     * paths set the shared AddForce.TrainStart and camMove.me.isstart flags. Every countdown step
     * checks TrainStart, so the cues, the ticking sound and the digit animations stop once it is
     * set.
     */
    using UnityEngine;

public class StartGame : MonoBehaviour {
	
	private GUITexture startbt;
	private GUITexture one;
	private GUITexture two;
	private GUITexture three;
	private GameObject TimeAnim;
	
	public static GameObject SoundManger;
	public Font myFont; 
	private GUIStyle myStyle = new GUIStyle();
	public static float  startTime;
	public static float restSeconds;
	public static int roundedRestSeconds;
	private int displaySeconds;
	private int displayMinutes;
	private int countDownSeconds;
	private string timstring; 
	private string text;
	
	public static bool StartTimer;
	public static int totalTime;
    public static int LevelNum=1;
	public static int remainsTime;
	public static int crashtime;
	public static int initTime=30;
	// The second whose cues have run; OnGUI is called many times within one second.
	private int cuedTime;
	// Use this for initialization
	void Start () {
		SoundManger               = GameObject.Find ("SoundManger");
	 	AddForce.TrainStart       = false;
		startbt                   = GUIUtils.FindAndFit ("StartTxt");
		
       one                       = GUIUtils.FindAndFit("one");
	   
	    two                       = GUIUtils.FindAndFit("two");
	  
	    three                     = GUIUtils.FindAndFit("three");
	   
	    TimeAnim                  = GameObject.Find ("123");
		
	    // timer() reschedules itself every 0.8 s, so this one call keeps the tick sound going
	    // until the train starts.
	    timer();
		SoundManger.GetComponent<sounds>().Timer();
	    crashtime = initTime;
	 
		// This is the countdown origin: OnGUI measures elapsed time from here, and ResetTimer
		// moves it.
		startTime                 = Time.time;
	}
	/// <summary>
	/// Each call plays one tick and queues the next with Invoke. The chain ends on the first call
	/// that finds TrainStart set.
	/// </summary>
	void timer(){
		if(!AddForce.TrainStart)
		{
			Invoke ("timer",0.8f);
			SoundManger.GetComponent<sounds>().Timer();
		}
	}
	
	/// <summary>
	/// This is the rest spot of the 3, 2 and 1 digits in viewport coordinates. A digit leaves by
	/// moving to y 1.2, above the top of the screen.
	/// </summary>
	Vector3 goposi=new Vector3(0.5f,0.77f,1);
	// Update is called once per frame
	void Update () {
	    
		if(Input.GetMouseButtonDown(0)){
			MovementControl(Input.mousePosition);			
		  }  

	}
	
	/// <summary>
	/// Formats whole seconds as mm:ss; for example, 75 gives "01:15". Math.Abs drops the sign, so
	/// -5 gives "00:05".
	/// </summary>
	string timeconverting(int tottim){
		int seconds=System.Math.Abs(tottim%60);
		int minutes=System.Math.Abs(tottim/60);
		return string.Format("{0:00}:{1:00}",minutes, seconds); 
		
	}
	
	/// <summary>
	/// Restarts the countdown from the current time. The clock then shows initTime again on the
	/// next OnGUI call.
	/// </summary>
	public static void ResetTimer()
	{
		startTime = Time.time;
		
		print ("sreeee");
		print ("...:="+Application.loadedLevel+"...");
		print (Menu.CurrentLevel+"..StartCurrentLevel");
	}
	
	
	/// <summary>
	/// This is the second link of the digit chain. It sends 3 off the top and brings 2 in, and 2's
	/// onComplete calls ones. If the train has already started, the chain ends by hiding the whole
	/// countdown object.
	/// </summary>
	void twos()
	{
		if(!AddForce.TrainStart)
		{
        iTween.MoveTo(three.gameObject,iTween.Hash("x",goposi.x,"y",1.2f,"z",goposi.z,
                                             "time",0.5,"delay",0.3,"easetype","easeOutBack"));
	
        iTween.MoveTo(two.gameObject,iTween.Hash("x",goposi.x,"y",goposi.y,"z",goposi.z,
                                             "time",1,"delay",0.3,"easetype","easeOutBack","onComplete","ones","onCompleteTarget",gameObject));

		}
		else
		{
			TimeAnim.SetActive(false);			
		}
	}
	
	/// <summary>
	/// The third link sends 2 off and brings 1 in, then calls threes when the move completes.
	/// </summary>
	void ones()
	{
		if(!AddForce.TrainStart)
		{
        iTween.MoveTo(two.gameObject,iTween.Hash("x",goposi.x,"y",1.2f,"z",goposi.z,
                                             "time",0.5,"delay",0.3,"easetype","easeOutBack"));
      
        iTween.MoveTo(one.gameObject,iTween.Hash("x",goposi.x,"y",goposi.y,"z",goposi.z,
                                             "time",1,"delay",0.3,"easetype","easeOutBack","onComplete","threes","onCompleteTarget",gameObject));
		}
		else
		{
			TimeAnim.SetActive(false);			
		}
		
	}
	
	/// <summary>
	/// The last link only sends 1 off-screen; nothing follows it.
	/// </summary>
	void threes(){   
		if(!AddForce.TrainStart)
		{
        iTween.MoveTo(one.gameObject,iTween.Hash("x",goposi.x,"y",1.2f,"z",goposi.z,
                                             "time",0.5,"delay",0,"easetype","easeOutBack"));
		}
		else
		{
			TimeAnim.SetActive(false);			
		}
   
	}
		
	/// <summary>
	/// OnGUI can run several times per frame, so every cue below is guarded by cuedTime. For
	/// example, with initTime 30 and 27.4 s elapsed, totalTime = round(2.6) = 3, which starts the
	/// 3-2-1 animation.
	/// </summary>
	void OnGUI(){
		if(!AddForce.TrainStart){
		myStyle.font = myFont;
		         
		myStyle.normal.textColor = Color.white;
		myStyle.fontSize = Screen.width/48;
		
		float countDown = Time.time -startTime;
		totalTime = (int)Mathf.Round(initTime - countDown);
		
	    
		restSeconds= countDownSeconds - countDown;
		roundedRestSeconds=Mathf.CeilToInt(restSeconds);
		text = timeconverting(roundedRestSeconds);
		
		timstring = timeconverting(totalTime);
		}
		// The label is drawn even after the train starts, so it keeps the last value computed
		// before then.
		GUI.Label(new Rect(Screen.width/2.02f,Screen.height/64f,Screen.width/3,Screen.height/3),timstring, myStyle);
		
		// Starts the digit chain (threes, then twos, then ones) by sliding 3 into place; its
		// onComplete calls twos.
		if(totalTime==3 && totalTime!=cuedTime && !AddForce.TrainStart)
          iTween.MoveTo(three.gameObject,iTween.Hash("x",goposi.x,"y",goposi.y,"z",goposi.z,
                                             "time",1,"delay",0.3,"easetype","easeOutBack","onComplete","twos","onCompleteTarget",gameObject));

           // Comparing with cuedTime makes each horn fire once per second value instead of on
           // every OnGUI call within that second.
           if(totalTime==25 && totalTime!=cuedTime && !AddForce.TrainStart )
		   {
			 SoundManger.GetComponent<sounds>().HornSound();  
		   }
		   if(totalTime==20 && totalTime!=cuedTime && !AddForce.TrainStart)
		   {
			 SoundManger.GetComponent<sounds>().HornSound();  
		   }
		   if(totalTime==15 && totalTime!=cuedTime && !AddForce.TrainStart)
		   {
			 SoundManger.GetComponent<sounds>().HornSound();   
		   }
		   if(totalTime==10 && totalTime!=cuedTime && !AddForce.TrainStart)
		   {
			 SoundManger.GetComponent<sounds>().HornSound();   
		   }
		   if(totalTime==5 && totalTime!=cuedTime && !AddForce.TrainStart)
		   {
			 SoundManger.GetComponent<sounds>().HornSound();  
		   }
		   // Recorded after all the checks, so a value only counts as cued from the next call
		   // onward.
		   cuedTime = totalTime;
		   
		    // Setting TrainStart here makes every later OnGUI call skip the countdown block, so
		    // this branch runs once.
		    if(timstring=="00:00" && !AddForce.TrainStart)
		    {	
			  AddForce.TrainStart = true;
			  // The stop sound plays 2 s after the engine sound.
			  Invoke("StopTrain",2);
			  SoundManger.GetComponent<sounds>().TrainEngine();		
			  camMove.me.isstart = true;		
			}
	}
	
	void StopTrain()
	{
      SoundManger.GetComponent<sounds>().TrainStop();
	}

	/// <summary>
	/// This is the tap path that skips the countdown. It only counts while the start button is
	/// active in the hierarchy, and it sets the same flags as the 00:00 branch.
	/// </summary>
	void MovementControl(Vector2 position) {
		if (startbt.GetScreenRect().Contains(position)&&startbt.gameObject.activeInHierarchy) {
			SoundManger.GetComponent<sounds>().TrainStart();		
		    AddForce.TrainStart = true;	
			camMove.me.isstart = true;
		}
    }  

}
