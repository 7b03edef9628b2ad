/*
 * Draws a resolution-scaled main menu with Unity's immediate-mode GUI, using three flags (play,
 * avt, HelpMenu) to pick which panel is shown. Update copies the current screen size into
 * per-widget fields each frame, and OnGUI combines those with inspector divisors to build button
 * rectangles. The play panel lists six levels. Level 1 always loads; level N loads only when the
 * PlayerPrefs key LevelSave is at least N, and a cover box is drawn over each locked button. Back
 * buttons clear their flag, which brings the main buttons back.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	public Texture2D closed;
	public Texture2D zvez1;
	public Texture2D zvez2;
	public Texture2D zvez3;
	public int Score1Num;

	bool HelpMenu;
	/// <summary>
	/// Every widget below follows one pattern: screenW/screenH hold the screen size copied in
	/// Update, and widt, heigh, posx and posy are inspector divisors, so rect = (screenW/posx,
	/// screenH/posy, screenW/widt, screenH/heigh). A zero divisor gives Infinity in float division,
	/// so each must be non-zero.
	/// </summary>
	private float screenWplay;
	private float screenHplay;

	public float widtPlay;
	public float heighPlay;
	public  float posxPlay;
	public  float posyPlay;

	public GUIStyle PlayStyle;

	private float screenWAvt;
	private float screenHAvt;
	public float widtAvt;
	public float heighAvt;
	public  float posxAvt;
	public  float posyAvt;
	
	public GUIStyle AvtStyle;

	private float screenWHelp;
	private float screenHHelp;
	public float widtHelp;
	public float heighHelp;
	public  float posxHelp;
	public  float posyHelp;
	
	public GUIStyle HelpStyle;

	private float screenWHelpBack;
	private float screenHHelpBack;
	public float widtHelpBack;
	public float heighHelpBack;
	public  float posxHelpBack;
	public  float posyHelpBack;
	
	public GUIStyle HelpBackStyle;

	private float screenWHelpBOX;
	private float screenHHelpBOX;
	public float widtHelpBOX;
	public float heighHelpBOX;
	public  float posxHelpBOX;
	public  float posyHelpBOX;
	
	public GUIStyle HelpBOXStyle;

	private float screenWExit;
	private float screenHExit;
	public float widtExit;
	public float heighExit;
	public  float posxExit;
	public  float posyExit;
	
	public GUIStyle ExitStyle;
	
	private float screenWOne;
	private float screenHOne;
	public float widtOne;
	public float heighOne;
	public  float posxOne;
	public  float posyOne;
	
	public GUIStyle OneStyle;
	
	private float screenWTwo;
	private float screenHTwo;
	public float widtTwo;
	public float heighTwo;
	public  float posxTwo;
	public  float posyTwo;
	
	public GUIStyle TwoStyle;
	
	private float screenWTwoClose;
	private float screenHTwoClose;
	public float widtTwoClose;
	public float heighTwoClose;
	public  float posxTwoClose;
	public  float posyTwoClose;
	
	public GUIStyle TwoCloseStyle;

	private float screenWThree;
	private float screenHThree;
	public float widtThree;
	public float heighThree;
	public  float posxThree;
	public  float posyThree;
	
	public GUIStyle ThreeStyle;

	private float screenWThreeClose;
	private float screenHThreeClose;
	public float widtThreeClose;
	public float heighThreeClose;
	public  float posxThreeClose;
	public  float posyThreeClose;
	
	public GUIStyle ThreeCloseStyle;

	private float screenWFo;
	private float screenHFo;
	public float widtFo;
	public float heighFo;
	public  float posxFo;
	public  float posyFo;
	
	public GUIStyle FoStyle;
	
	/// <summary>
	/// Refreshes every widget's screen-size copy each frame so the divided rectangles follow window
	/// resizes. A new widget needs its pair assigned here, otherwise its fields stay 0 and every
	/// coordinate of its rect is 0.
	/// </summary>
	void Update (){
		screenWHelpBOX =Screen.width;
		screenHHelpBOX = Screen.height;

		screenWHelpBack =Screen.width;
		screenHHelpBack = Screen.height;

		screenWHelp =Screen.width;
		screenHHelp = Screen.height;

		screenWFo =Screen.width;
		screenHFo = Screen.height;

		screenWTwoClose =Screen.width;
		screenHTwoClose = Screen.height;

		screenWThreeClose =Screen.width;
		screenHThreeClose = Screen.height;

		screenWplay =Screen.width;
		screenHplay = Screen.height;

		screenWAvt =Screen.width;
		screenHAvt = Screen.height;

		screenWExit =Screen.width;
		screenHExit = Screen.height;

		screenWOne =Screen.width;
		screenHOne = Screen.height;

		screenWTwo =Screen.width;
		screenHTwo = Screen.height;

		screenWThree =Screen.width;
		screenHThree = Screen.height;

		screenWExit =Screen.width;
		screenHExit = Screen.height;

		screenWNazad =Screen.width;
		screenHNazad = Screen.height;

		screenWMrVelvavo =Screen.width;
		screenHMrVelvavo = Screen.height;

		screenWMrDalsaza =Screen.width;
		screenHMrDalsaza = Screen.height;

		screenWNazadAvt =Screen.width;
		screenHNazadAvt = Screen.height;
		
		screenWFive =Screen.width;
		screenHFive = Screen.height;
		
		screenWFiveClose =Screen.width;
		screenHFiveClose = Screen.height;

		screenWSix =Screen.width;
		screenHSix = Screen.height;
		
		screenWSixClose =Screen.width;
		screenHSixClose = Screen.height;

		screenWFoClose =Screen.width;
		screenHFoClose = Screen.height;
		}


	private float screenWNazad;
	private float screenHNazad;
	public float widtNazad;
	public float heighNazad;
	public  float posxNazad;
	public  float posyNazad;
	
	public GUIStyle NazadStyle;

	private float screenWMrVelvavo;
	private float screenHMrVelvavo;
	public float widtMrVelvavo;
	public float heighMrVelvavo;
	public  float posxMrVelvavo;
	public  float posyMrVelvavo;
	
	public GUIStyle MrVelvavoStyle;

	private float screenWMrDalsaza;
	private float screenHMrDalsaza;
	public float widtMrDalsaza;
	public float heighMrDalsaza;
	public  float posxMrDalsaza;
	public  float posyMrDalsaza;
	
	public GUIStyle MrDalsazaStyle;

	private float screenWNazadAvt;
	private float screenHNazadAvt;
	public float widtNazadAvt;
	public float heighNazadAvt;
	public  float posxNazadAvt;
	public  float posyNazadAvt;
	
	public GUIStyle NazadAvtStyle;

	private float screenWFive;
	private float screenHFive;
	public float widtFive;
	public float heighFive;
	public  float posxFive;
	public  float posyFive;
	
	public GUIStyle FiveStyle;

	private float screenWFiveClose;
	private float screenHFiveClose;
	public float widtFiveClose;
	public float heighFiveClose;
	public  float posxFiveClose;
	public  float posyFiveClose;
	
	public GUIStyle FiveCloseStyle;

	private float screenWSix;
	private float screenHSix;
	public float widtSix;
	public float heighSix;
	public  float posxSix;
	public  float posySix;
	
	public GUIStyle SixStyle;

	private float screenWSixClose;
	private float screenHSixClose;
	public float widtSixClose;
	public float heighSixClose;
	public  float posxSixClose;
	public  float posySixClose;
	
	public GUIStyle SixCloseStyle;

	private float screenWFoClose;
	private float screenHFoClose;
	public float widtFoClose;
	public float heighFoClose;
	public  float posxFoClose;
	public  float posyFoClose;
	
	public GUIStyle FoCloseStyle;


	bool avt;
	bool play;
	public string name_level;
	public Texture2D названиеИгры;
	void OnGUI(){

		// This is reread on every OnGUI call, so Score1Num follows the stored NumScore1 value.
		// GetInt gives 0 when the key is absent.
		Score1Num = PlayerPrefs.GetInt ("NumScore1");

		// The level-select panel is checked before the main-menu block. A Play click therefore
		// takes effect on the next GUI pass, while a Nazad click lets the main buttons appear in
		// this same pass.
		if(play){
		// Worked example: on a 1920x1080 screen with posxOne 4, posyOne 3, widtOne 8 and heighOne
		// 6, the button sits at (480, 360) and measures 240x180. Level 1 has no lock check.
		if(GUI.Button( new Rect (screenWOne /posxOne,screenHOne/posyOne ,screenWOne /widtOne,screenHOne /heighOne),"",OneStyle))
			{
			// Loads the scene at build index 1; each level button passes its number straight
			// through as the build index.
			Application.LoadLevel(1);
		}
		
		// GUI.Button is evaluated first, so the button is always drawn and takes clicks, but the
		// load only happens once LevelSave >= 2. With no saved key GetInt returns 0, so levels 2
		// to 6 start locked.
		if (GUI.Button ( new Rect (screenWTwo /posxTwo,screenHTwo/posyTwo ,screenWTwo /widtTwo,screenHTwo /heighTwo),"",TwoStyle)&&PlayerPrefs.GetInt ("LevelSave") >=2 )
			{
			Application.LoadLevel(2);
		}
		
		// The cover box uses the opposite test, so each level shows as either open or covered.
		// Because it is drawn after the button, it renders on top of it.
		if(PlayerPrefs.GetInt ("LevelSave") < 2) {
			GUI.Box( new Rect(screenWTwoClose /posxTwoClose,screenHTwoClose/posyTwoClose, screenWTwoClose /widtTwoClose,screenHTwoClose /heighTwoClose),"", TwoCloseStyle );
		}
			
		if (GUI.Button ( new Rect (screenWThree /posxThree,screenHThree/posyThree,screenWThree /widtThree,screenHThree /heighThree),"",ThreeStyle)&&PlayerPrefs.GetInt ("LevelSave") >=3 )
			{
			Application.LoadLevel(3);
		}
		if(PlayerPrefs.GetInt ("LevelSave") < 3) {
			GUI.Box( new Rect(screenWThreeClose/posxThreeClose,screenHThreeClose/posyThreeClose, screenWThreeClose/widtThreeClose,screenHThreeClose /heighThreeClose),"", ThreeCloseStyle );
		}

		if (GUI.Button ( new Rect (screenWFo /posxFo,screenHFo/posyFo ,screenWFo /widtFo,screenHFo /heighFo),"",FoStyle)&&PlayerPrefs.GetInt ("LevelSave") >=4 )
		{
			Application.LoadLevel(4);
		}
		if(PlayerPrefs.GetInt ("LevelSave") < 4) {
			GUI.Box( new Rect(screenWFoClose/posxFoClose,screenHFoClose/posyFoClose, screenWFoClose/widtFoClose,screenHFoClose /heighFoClose),"", FoCloseStyle );
		}
		
		if (GUI.Button ( new Rect (screenWFive /posxFive,screenHFive/posyFive ,screenWFive /widtFive,screenHFive /heighFive),"",FiveStyle)&&PlayerPrefs.GetInt ("LevelSave") >=5 )
		{
			Application.LoadLevel(5);
		}
		if(PlayerPrefs.GetInt ("LevelSave") < 5) {
			GUI.Box( new Rect(screenWFiveClose /posxFiveClose,screenHFiveClose/posyFiveClose, screenWFiveClose /widtFiveClose,screenHFiveClose /heighFiveClose),"", FiveCloseStyle );
		}
		
		if (GUI.Button ( new Rect (screenWSix /posxSix,screenHSix/posySix ,screenWSix /widtSix,screenHSix /heighSix),"",SixStyle)&&PlayerPrefs.GetInt ("LevelSave") >=6 )
		{
			Application.LoadLevel(6);
		}
		if(PlayerPrefs.GetInt ("LevelSave") < 6) {
			GUI.Box( new Rect(screenWSixClose /posxSixClose,screenHSixClose/posySixClose, screenWSixClose /widtSixClose,screenHSixClose /heighSixClose),"", SixCloseStyle );
		}
		
		// Nazad leaves the level list; with avt and HelpMenu also false, the main buttons come
		// back.
		if(GUI.Button( new Rect (screenWNazad /posxNazad,screenHNazad/posyNazad,screenWNazad /widtNazad,screenHNazad /heighNazad),"",NazadStyle)){
			play = false;
		}
		
		
	}
		
		
		// The main buttons show only when no panel flag is set. Each click sets one flag, which
		// hides this block from the next pass on.
		if(!avt&&!play&&!HelpMenu){
		if( GUI.Button( new Rect (screenWplay /posxPlay,screenHplay/posyPlay ,screenWplay /widtPlay,screenHplay /heighPlay),"",PlayStyle)){
			play = true;
		}
				
		if(GUI.Button(new Rect (screenWAvt /posxAvt,screenHAvt/posyAvt ,screenWAvt /widtAvt,screenHAvt /heighAvt),"",AvtStyle)){
			avt = true;
		}
				
		if( GUI.Button( new Rect (screenWHelp /posxHelp,screenHHelp/posyHelp ,screenWHelp /widtHelp,screenHHelp /heighHelp),"",HelpStyle)){
			HelpMenu = true;
		}
				
		if(GUI.Button( new Rect (screenWExit /posxExit,screenHExit/posyExit ,screenWExit /widtExit,screenHExit /heighExit),"",ExitStyle)){
			// Application.Quit has no effect while running in the editor.
			Application.Quit();
			}
		}
		
		// Help panel: a styled box for the help content plus a back button that clears HelpMenu.
		if (HelpMenu) {
			GUI.Box(new Rect(screenWHelpBOX /posxHelpBOX,screenHHelpBOX/posyHelpBOX,screenWHelpBOX /widtHelpBOX,screenHHelpBOX /heighHelpBOX),"",HelpBOXStyle);
			if(GUI.Button( new Rect (screenWHelpBack /posxHelpBack,screenHHelpBack/posyHelpBack ,screenWHelpBack /widtHelpBack,screenHHelpBack /heighHelpBack),"",HelpBackStyle)){
				HelpMenu = false;
				}
			
		}
		
		
		// Credits panel; the NazadAvt button clears avt to return to the main buttons.
		if(avt){
			if( GUI.Button( new Rect (screenWNazadAvt /posxNazadAvt,screenHNazadAvt/posyNazadAvt ,screenWNazadAvt /widtNazadAvt,screenHNazadAvt /heighNazadAvt),"",NazadAvtStyle)){
				avt = false;
			}
			if(GUI.Button( new Rect (screenWMrVelvavo /posxMrVelvavo,screenHMrVelvavo/posyMrVelvavo ,screenWMrVelvavo /widtMrVelvavo,screenHMrVelvavo /heighMrVelvavo),"",MrVelvavoStyle)){
				if (GUI.Button(new Rect(Screen.width / 2 - 140, Screen.height / 2 - 170, 280, 80), "MrVelvavo")){
				}
			}
			
		}
	}

}
