/*
 * Runs the level-complete screen. On start it rates the finished level by the car's elapsed time,
 * adds the points to the saved total and raises the saved unlocked-level count. It then sizes the
 * scene's GUITexture elements to the screen and slides them in with iTween. Start must call
 * showRating before saving, because the rating sets levelscore and the star flags that the save
 * and the star animation read. Each frame Update passes a fresh left click to MovementControl,
 * which loads the menu, reloads this level or loads the next one through the Loading scene, while
 * OnGUI draws the saved total and this level's points.
 */
using System;
using UnityEngine;


public class Levelcomplete : MonoBehaviour
{

	
	private GUITexture background;
	private GUITexture rateUs;
	private GUITexture lboard;
	private GUITexture google;
	private GUITexture achiev;	
	private GUITexture home;
	private GUITexture retry;
	private GUITexture lvlcomtext;
	private GUITexture lvlcombox; 
	private GUITexture next;
	private GUITexture title;
	private GUITexture mgames;
	private GUITexture fb;
	private GUITexture lvltext;
	private GUITexture star1;
	private GUITexture star2;
	private GUITexture star3;

	private GUITexture notSignedIn;
	public Texture2D GsignedIn;
	private int nextlevel;

	
	private GUITexture busman;
    private GUITexture appstore;
    private GUITexture playstorebtn;

    
	/// <summary>
	/// showRating sets at most one of these, and Start uses it to choose which single star texture
	/// slides in.
	/// </summary>
	bool draw2Stars, draw3Stars, draw1Stars;
	float _totalSecs;
    
	int Score;
	/// <summary>
	/// Points for this run, 100, 200 or 500, set by showRating and added once to the saved total in
	/// Start.
	/// </summary>
	int levelscore;
	/// <summary>
	/// Static, so other scripts can read these without a reference to this component; Start sets
	/// levelcomplete to true and unlocklevel to the level after the one just played.
	/// </summary>
	public static bool levelcomplete;
	public static int unlocklevel;
	public static int maxunlocked;
	bool scoreDelay;
	public Font scoreFont;

	bool rateUsclicked;
	bool mgamesclicked;

	/// <summary>
	/// Only the y of each of these vectors is passed to iTween, so the x and z values move nothing
	/// and each element keeps its own x.
	/// </summary>
	private Vector3 _titlePos = new Vector3 (0.12f,0.79f, 1);
	private Vector3 _lvlcomboxpos = new Vector3 (0.01f, 0.079f, 1);
	private Vector3 _homepos = new Vector3 (0.84f,0.68f, 1);
	private Vector3 _retrypos = new Vector3 (0.84f,0.52f, 1);
	private Vector3 _mgamespos = new Vector3 (0.84f, 0.36f, 1);
	private Vector3 _nextpos = new Vector3 (0.84f, 0.19f, 1);
	private Vector3 _fbpos= new Vector3 (0.15f, 0.12f, 1);
	private Vector3 _lvlcomtxtpos= new Vector3 (0.15f, 0.2f, 1);
	private Vector3 _lvltxtpos = new Vector3 (0.06f, 0.68f, 1);
	private Vector3 _lboardpos = new Vector3 (0.01f, 0.625f, 1);
	private Vector3 _googlepos = new Vector3 (0.05f, 0.75f, 2);
	private Vector3 _achpos = new Vector3 (0.10f, 0.625f, 1);
	private Vector3 _ratepos = new Vector3 (0.2f, 0.5f,1);
	private Vector3 _star1pos= new Vector3 (0.2f, 0.5f, 1);
	private Vector3 _star2pos= new Vector3 (0.2f, 0.5f, 1);
	private Vector3 _star3pos = new Vector3 (0.2f, 0.5f, 1);

	/// <summary>
	/// One style object is reused on every OnGUI call instead of building a new one per call.
	/// </summary>
	GUIStyle textStyle = new GUIStyle ();
	
	void Start ()
	{

        busman = GameObject.Find("Busman").guiTexture;
        appstore = GameObject.Find("appstore").guiTexture;
        playstorebtn = GameObject.Find("googleplay").guiTexture;
        levelcomplete =true;
	        // nextlevel starts as the level just finished; the next button increments it before
	        // loading.
	        nextlevel = JControlledCar.currentlevel;
	        unlocklevel = nextlevel;
	        unlocklevel ++;
	        // This must run before the next line, since it sets levelscore; called later, the
	        // saved total would gain 0.
	        showRating ();
	        // PlayerPrefs.GetInt returns 0 for a missing key, so on the first completion the total
	        // is just this level's points; replays keep adding to it.
	        PlayerPrefs.SetInt(gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score) + levelscore);
	        // The stored count only rises, so replaying an early level never locks later ones:
	        // with 6 stored, finishing level 3 gives 4 and nothing is written.
	        if (unlocklevel >PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
	        {	            
	            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);	            
	        }
	        print(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	        background = GameObject.Find ("BG").guiTexture;
	        // pixelInset is in screen pixels, so setting it here stretches the background over the
	        // whole screen at the current resolution.
	        background.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
	       
	        rateUs = GameObject.Find ("completetext").guiTexture;
	        // Screen.width is an int, so these divisions truncate: at 1280 wide this is 106 by 91
	        // pixels, and the buttons below are 128 by 106.
	        rateUs.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.width / 14);
	       
	        title=GameObject.Find ("title").guiTexture ;
	        title.pixelInset = new Rect (0, 0, Screen.width / 4, Screen.height / 10);
	
	        next = GameObject.Find ("nextlevel").guiTexture;
	        next.pixelInset = new Rect (0, 0, Screen.width / 10, Screen.width / 12);

	        home = GameObject.Find ("home").guiTexture;
	        home.pixelInset = new Rect (0, 0, Screen.width / 10, Screen.width / 12);

	        mgames = GameObject.Find ("mgames").guiTexture;
	        mgames.pixelInset = new Rect (0, 0, Screen.width / 10, Screen.width / 12);

	        retry = GameObject.Find ("retry").guiTexture;
	        retry.pixelInset = new Rect (0, 0, Screen.width / 10, Screen.width / 12);
	
	        fb = GameObject.Find ("fb").guiTexture;
	        fb.pixelInset = new Rect (0, 0, Screen.width / 3, Screen.width / 13);
	
	        lvlcombox = GameObject.Find ("innerbox").guiTexture;
	        // A float divisor keeps the fraction, so at 1280 by 720 the inner box is about 948 by
	        // 654 pixels.
	        lvlcombox.pixelInset = new Rect (0, 0, Screen.width / 1.35f, Screen.height / 1.1f);
	
	        lvlcomtext = GameObject.Find ("lvltext").guiTexture;
	        lvlcomtext.pixelInset = new Rect (0, 0, Screen.width / 1.75f, Screen.width / 5);
	
	        lvltext = GameObject.Find ("leveltext").guiTexture;
	        lvltext.pixelInset = new Rect (0, 0, Screen.width / 1.75f, Screen.width / 7);
	
	        lboard = GameObject.Find ("lBorad").guiTexture;
	        lboard.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.width / 14);
	
	        google = GameObject.Find ("google").guiTexture;
	        google.pixelInset = new Rect (0, 0, Screen.width / 5, Screen.width / 20);
	
	        achiev = GameObject.Find ("Achievements").guiTexture;
	        achiev.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.width / 14);
	
	        star1 = GameObject.Find ("1star").guiTexture;
	        star1.pixelInset = new Rect (0, 0, Screen.width / 2.5f, Screen.height / 5);
	
	        star2 = GameObject.Find ("2star").guiTexture;
	        star2.pixelInset = new Rect (0, 0, Screen.width / 2.5f, Screen.height / 5);
	
	        star3 = GameObject.Find ("3star").guiTexture;
	        star3.pixelInset = new Rect (0, 0, Screen.width / 2.5f, Screen.height / 5);
	
	
	        print ("Gservices00");
	        // The background fades over 0.5 s and the title pops in first; the items below use a 1
	        // s delay so they slide in after it.
	        iTween.FadeTo(background.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",0,"easetype","easeincubic"));
	        iTween.FadeTo(title.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.2,"easetype","easeincubic"));
	        iTween.ScaleTo(title.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",1,"delay",0,"easetype","easeOutElastic"));
	        iTween.MoveTo(title.gameObject,iTween.Hash("y",_titlePos.y,"time",1,"delay",0,"easetype","easeOutElastic"));
        
	        iTween.MoveTo(lvlcombox.gameObject,iTween.Hash("y",_lvlcomboxpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
         
	        iTween.MoveTo(home.gameObject,iTween.Hash("y",_homepos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
	        iTween.MoveTo(retry.gameObject,iTween.Hash("y",_retrypos.y,"time",0.75,"delay",1,"easetype","easeOutQuint"));
	        iTween.MoveTo(mgames.gameObject,iTween.Hash("y",_mgamespos.y,"time",1,"delay",1,"easetype","easeOutQuint"));
	        iTween.MoveTo(next.gameObject,iTween.Hash("y",_nextpos.y,"time",1.5,"delay",1,"easetype","easeOutQuint"));
	        iTween.MoveTo(fb.gameObject,iTween.Hash("y",_fbpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
	
	        iTween.MoveTo(lvlcomtext.gameObject,iTween.Hash("y",_lvlcomtxtpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
	        iTween.MoveTo(lvltext.gameObject,iTween.Hash("y",_lvltxtpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
	        iTween.MoveTo(lboard.gameObject,iTween.Hash("y",_lboardpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
	         
	        iTween.MoveTo(google.gameObject,iTween.Hash("y",_googlepos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
	        iTween.MoveTo(achiev.gameObject,iTween.Hash("y",_achpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
	        iTween.MoveTo(rateUs.gameObject,iTween.Hash("y",_ratepos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
	        // Because this is an else-if chain on flags set by showRating, at most one star row is
	        // animated and the others stay where the scene placed them.
	        if (draw1Stars == true) {
	            iTween.MoveTo(star1.gameObject, iTween.Hash("y", _star1pos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
	        } else if (draw2Stars == true) {
	            iTween.MoveTo(star2.gameObject, iTween.Hash("y", _star2pos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
	        } else if (draw3Stars == true) {
	            iTween.MoveTo(star3.gameObject, iTween.Hash("y", _star3pos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
	        }
	
        print("Gservices01");

        // Fixed targets for these three, with delays of 0.75, 1 and 1.25 s, so they arrive one
        // after another.
        iTween.MoveTo(busman.gameObject, iTween.Hash("y", 0.21, "time", 0.5, "delay",0.75, "easetype", "easeOutQuint"));

        iTween.MoveTo(playstorebtn.gameObject, iTween.Hash("y", 0.08, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
        iTween.MoveTo(appstore.gameObject, iTween.Hash("y", 0.08, "time", 0.5, "delay", 1.25, "easetype", "easeOutQuint"));

        if(nextlevel == 2)
        {
            
        }
        if (nextlevel == 5)
        {
                  
        }
	        print ("Gservices1");
	        checklogin ();
	        print ("Gservices2");
	        
	        print ("Gservices3");
	        if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 2)
	        {
	        }
	        else
	        {	           
	            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 4)
	            {
	                
	            }
	            else	           
	            {
	                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 5)
	                {
	                    
	                }
	                else
	                {
	                    if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 7)
	                    {
	                        
	                    }
	                    else 
	                    {
	                        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 9)
	                        {
	                            
	                        }
	                        else
	                        {
	                            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 10)
	                            {
	                                
	                            }
	                            else
	                            {
	                            	if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 12)
									{
	                           		}
	                            	else
	                            	{
	                                	if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 13)
	                                	{
	                                	}
	                                	else
	                                	{
	                                    	if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 14)
	                                    	{
	                                    	}
	                                    	else
	                                    	{
	                                        	if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 15)
	                                        	{
	                                        	}
	                                    	}
	                                	}
	                            	}
	                        	}
	                    	}
	                	}
	            	}
	        	}
	    	}
	    	
	    	
	   
	}

	void checklogin ()
	{
		
	}

	void OnDisable ()
	{
		
	}

	void Update ()
	{
	    // GetMouseButtonDown is true only on the frame the press begins, so a held press on a
	    // button calls the scene load once.
	    if(Input.GetMouseButtonDown(0))
	        MovementControl(Input.mousePosition);
	    
	    
	    
	    // _cooldown is a local set to 2 on every frame, so the test passes on any frame where
	    // Time.time is at least 2: at Time.time 2.5 it is -0.5 and scoreDelay becomes true.
	    float _cooldown=2f;
	    _cooldown-= Time.time;
	    if(_cooldown<=0)
	    {
	        scoreDelay = true;
	        _cooldown= 2f;
	    }
		
	}

	/// <summary>
	/// Rates the run by elapsed seconds: 30 or less gives 3 stars and 500 points, over 30 up to 120
	/// gives 2 stars and 200, over 120 gives 1 star and 100.
	/// </summary>
	void showRating ()
	{
	    print ("On ShowRating Fun");
	    // The absolute value is used, so a negative timer counts by its size: -40 is rated as 40
	    // seconds, giving 2 stars.
	    _totalSecs = Math.Abs(JControlledCar.timeseconds);
	    print("time" + _totalSecs);
	    // Example: 45.2 seconds falls in this band, so draw2Stars is set and levelscore becomes
	    // 200.
	    if (_totalSecs > 30.0f && _totalSecs <= 120.0f)
	    {
	        draw2Stars = true;
	        levelscore = 200;
	    }
	    else if (_totalSecs > 120.0f)
	    {
	        draw1Stars = true;
	        levelscore = 100;
	    }
	    else if (_totalSecs <= 30.0f)
	    {
	        print("GREAT.....SHOW 5 STARS");
	        draw3Stars = true;
	        levelscore = 500;
	    }		    
	}

	void OnGUI ()
	{
		
	    // The style is set on each call before drawing, so scoreFont can be assigned in the
	    // Inspector at any time before the screen shows.
	    textStyle.fontSize = 20;
	    textStyle.normal.textColor = Color.white;
	    textStyle.font = scoreFont;
	    // The saved total already includes this run, because Start added levelscore before the
	    // first OnGUI call.
	    GUI.Label (new Rect (Screen.width / 1.8f, Screen.height / 1.58f, 200, 100), "" + PlayerPrefs.GetInt(gameEnum.Score).ToString (), textStyle);
	    GUI.Label (new Rect (Screen.width / 3.2f, Screen.height / 1.58f, 200, 100), "" + levelscore.ToString (), textStyle);
		
	}
	
	void authenticationSucceededEvent (string param)
	{
		
	}

	void MovementControl (Vector2 position)
	{
	    // Input.mousePosition and GetScreenRect both use screen pixels with the origin at the
	    // bottom left, so they can be compared directly; each button is tested separately rather
	    // than as an else-if chain.
	    if (home.GetScreenRect().Contains(position))
	    {
	        Application.LoadLevel("Menu");
	        
	    }
	    if (retry.GetScreenRect().Contains(position))
	    {
	        // Retry sets the static Loading.levelName and then opens the Loading scene, instead of
	        // loading the level directly.
	        Loading.levelName = "Level" + (JControlledCar.currentlevel);
	        Application.LoadLevel("Loading");
	    }
	    if (next.GetScreenRect().Contains(position))
	    {
	        // nextlevel began as the finished level, so finishing level 3 and pressing next sets
	        // levelName to "Level4".
	        nextlevel++;
	        Loading.levelName = "Level" + (nextlevel);
	        Application.LoadLevel("Loading");
	    }
	    if (rateUs.GetScreenRect().Contains(position))
	    {
	        if (!rateUsclicked)
	        {
	            
	        }
	    }
	    
	    if (google.GetScreenRect().Contains(position))
	    {
	        
	    }
	    
	    
	    if (lboard.GetScreenRect().Contains(position))
	    {
	        
	        
	    }
	    
	    
	    if (achiev.GetScreenRect().Contains(position))
	    {
	       
	    }
	    
	    if (fb.GetScreenRect().Contains(position))
	    {
	        
	    }

	}
	
}
