/*
 * Runs a 2D character that moves right at a fixed speed, with a jump, one extra air jump and a
 * down action, and draws the pause, death, finish and end menus with the immediate-mode GUI.
 * Keyboard input, clicks on the object and on-screen buttons all feed the same jump rules; the GUI
 * buttons only set flags that the next Update consumes. Freezing play always sets Time.timeScale
 * to 0, pauses the music, clears knop and sets paused, and each menu choice restores timeScale to
 * 1 before loading a scene. Update copies the screen size into per-button fields that OnGUI
 * divides by inspector values to place every button.
 */
using UnityEngine;

public class pmenu1 : MonoBehaviour {
	public Transform music;
	public Transform musicDead;
	private bool OptionsGUI2;
	private bool imputO = true;
	/// <summary>
	/// Nothing here clears this, so the pause button is always drawn.
	/// </summary>
	private bool fmenu = true;
	public string MainMenu;
	public string Restart;
	/// <summary>
	/// Set by the pause menu's main-menu button to show the yes/no confirmation; No clears it and
	/// reopens the pause menu.
	/// </summary>
	bool go;
	/// <summary>
	/// Written into the horizontal velocity on every Update, so input never changes running speed.
	/// </summary>
	public float maxSpeed = 10f;
	bool isFacingRight = true;
	/// <summary>
	/// Refreshed each FixedUpdate; every jump path reads the value from the last physics step.
	/// </summary>
	bool isGrounded = false;
	bool isDown = false;
	/// <summary>
	/// Armed by a ground jump and consumed by the next airborne jump, so only one air jump follows
	/// each ground jump.
	/// </summary>
	bool isDouble = false;
	float groundRadius = 0.2f;
	public Transform groundCheck;
	public LayerMask whatIsGround;
	bool menuon = false;
	bool menud = false;
	bool menuf = false;
	/// <summary>
	/// Each pause entry point checks this, so after one trigger or the pause button no other pause
	/// reason can start until Resume or a scene load.
	/// </summary>
	bool paused = false;
	/// <summary>
	/// Shows the help box; it and menuon swap back and forth through the Help and nextHelp buttons.
	/// </summary>
	bool GUIpom = false;
	bool imputOtwo = false;
	/// <summary>
	/// Enables the keyboard controls and the on-screen jump and down buttons; it is cleared
	/// whenever play freezes.
	/// </summary>
	bool knop = true;
	bool menuDead = false;
	bool menuFmenu = false;
	/// <summary>
	/// Written to the LevelSave preference after a Finish trigger, only when it is greater than the
	/// stored value.
	/// </summary>
	public int unlcokLevel;
	public string nextlvl;
	bool menuFinish = false;
	public bool pods = false;
	/// <summary>
	/// Added to the global score when restarting from the death or pause menus; the finish, end and
	/// main-menu choices set the score to 0 instead.
	/// </summary>
	public int PlusScore = 0;
	bool TheEnd = false;
	private Animator anim;
	/// <summary>
	/// Set by the on-screen jump button in OnGUI and cleared by the next Update after it applies
	/// one jump.
	/// </summary>
	public bool knopJump = false;
	bool knopPodcat = false;
	bool first = true;
	public GUITexture JUMPP;
	/// <summary>
	/// Caches the Animator that the physics, input and jump code write their parameters into.
	/// </summary>
	void Start () {
		anim = GetComponent<Animator>();
	}
	/// <summary>
	/// Tests a circle of radius groundRadius (0.2) around groundCheck against the whatIsGround
	/// layers, then sends Ground, Double and the vertical speed to the animator.
	/// </summary>
	void FixedUpdate () {
		isGrounded = Physics2D.OverlapCircle(groundCheck.position, 
		                                     groundRadius, whatIsGround);
		anim.SetBool("Ground", isGrounded);
		anim.SetBool("Double", isDouble);
		anim.SetFloat("vSpeed", rigidbody2D.velocity.y);
		// Speed and facing change only on the ground; move is fixed at 1, so Speed is always 1 and
		// Flip runs only when the character faces left.
		if (isGrounded)
		{
			if (isDown)
			{
				return;
			}
			float move = 1;
			anim.SetFloat("Speed", Mathf.Abs(move));
			if (move > 0 && !isFacingRight) {
				Flip();
			}  else if (move < 0 && isFacingRight) {
				Flip();
			}}
    }

	bool win = false;
	/// <summary>
	/// All three branches test !paused, and the first match sets paused, so at most one branch runs
	/// per contact and later triggers are ignored while frozen.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		if (other.tag == "Finish" && !paused) {
			knop = false;
			Time.timeScale = 0f;
			paused = true;
			menuf = true;
			music.audio.Pause();
			win = true;
			menuFinish = true;
		}
		// Shows only the end screen, since menuf stays false here.
		if (other.tag == "Finish2" && !paused) {
			knop = false;
			Time.timeScale = 0f;
			paused = true;
			music.audio.Pause();
			TheEnd = true;
		}
		// Opens the death menu, whose restart keeps PlusScore added to the score.
		if(other.tag == "dead" && !paused) {
			knop = false;
			Time.timeScale = 0f;
			paused = true;
			menud=true;
			music.audio.Pause();		
			menuDead= true;
		}
	}

	/// <summary>
	/// Runs when this object's collider is clicked and uses the same two-step jump as the keyboard
	/// and on-screen button.
	/// </summary>
	void OnMouseDown() {
		
		if (Input.GetMouseButtonDown(0))
		{
			if (isGrounded) {
				anim.SetBool("Ground", false);
				rigidbody2D.AddForce(new Vector2(0, 1200));
				anim.SetBool("Double", true);
				isDouble = true;
			}
			// isGrounded does not change within the call, so a grounded click gets only the first
			// jump; a later airborne click takes this branch and clears isDouble.
			if (isDouble && !isGrounded) {
				rigidbody2D.Sleep();
				rigidbody2D.WakeUp();
				isDouble = false;
				anim.SetBool("Double", false);
				rigidbody2D.AddForce(new Vector2(0, 1100));
			}
		}
	}
	
	
	/// <summary>
	/// The screen size is copied every frame, so the OnGUI rectangles follow resolution and
	/// orientation changes.
	/// </summary>
	public void Update () {
		screenWTheEnd = Screen.width;
		screenHTheEnd = Screen.height;
		screenWTheEndMenu = Screen.width;
		screenHTheEndMenu = Screen.height;
		screenWTheEndRest = Screen.width;
		screenHTheEndRest = Screen.height;
		screenWnextHelp = Screen.width;
		screenHnextHelp = Screen.height;
		screenWHelp = Screen.width;
		screenHHelp = Screen.height;
		screenWFinNext = Screen.width;
		screenHFinNext = Screen.height;
		screenWFinRest = Screen.width;
		screenHFinRest = Screen.height;
		screenWFinMenu = Screen.width;
		screenHFinMenu = Screen.height;
		screenWFBox = Screen.width;
		screenHFBox = Screen.height;
		screenWFYes = Screen.width;
		screenHFYes = Screen.height;
		screenWFNo = Screen.width;
		screenHFNo = Screen.height;
		screenWJump = Screen.width;
		screenHJump = Screen.height;
		screenWPodcat = Screen.width;
		screenHPodcat = Screen.height;
		screenWFResume = Screen.width;
		screenHFResume = Screen.height;
		screenWFRestart = Screen.width;
		screenHFRestart = Screen.height;
		screenWFmenuKnop = Screen.width;
		screenHFmenuKnop = Screen.height;
		screenWFmenu = Screen.width;
		screenHFmenu = Screen.height;
		screenWDeadRest = Screen.width;
		screenHDeadRest = Screen.height;
		screenWDeadMenu = Screen.width;
		screenHDeadMenu = Screen.height;
		// The vertical velocity is kept, so jumps and gravity still act while the horizontal speed
		// stays at maxSpeed.
		rigidbody2D.velocity = new Vector2(maxSpeed, rigidbody2D.velocity.y);

		if (knop) {





		// A ground jump sets isDouble, but isGrounded is still true on this frame, so the next
		// test cannot also fire on the same key press.
		if (isGrounded && Input.GetKeyDown(KeyCode.UpArrow))
		{
			anim.SetBool("Ground", false);
			rigidbody2D.AddForce(new Vector2(0, 1200));
			anim.SetBool("Double", true);
			isDouble = true;		}
		if (!isGrounded && isDouble && Input.GetKeyDown(KeyCode.UpArrow)) {
			rigidbody2D.Sleep();
			rigidbody2D.WakeUp();
			isDouble = false;		
			anim.SetBool("Double", false);

			rigidbody2D.AddForce(new Vector2(0, 1100));
		}
			// Holding the down arrow pushes the body down with a force of 90 only while it is
			// airborne; the Down animation is set either way.
			if (Input.GetKey(KeyCode.DownArrow)) {
			if(!isGrounded)
			rigidbody2D.AddForce(new Vector2(0, -90));
			anim.SetBool("Down", true);
		}
		else 
			{anim.SetBool("Down", false);}
		}

		// This is not gated by knop, but the button that sets the flag is only drawn while knop is
		// true.
		if (knopJump) {
			knopJump=false;
			if (isGrounded)
			{
				anim.SetBool("Ground", false);
				rigidbody2D.AddForce(new Vector2(0, 1200));
				anim.SetBool("Double", true);
				isDouble = true;
			}
			if (isDouble && !isGrounded) {
				rigidbody2D.Sleep();
				rigidbody2D.WakeUp();
				isDouble = false;
				anim.SetBool("Double", false);
				rigidbody2D.AddForce(new Vector2(0, 1100));
			}
		}
		// The RepeatButton sets this on every GUI pass while it is held, and this block clears it
		// each frame. The else-if keeps Down set while the down arrow is held, so the keyboard
		// animation state is not undone here.
		if (knopPodcat) {
			knopPodcat=false;
			if(!isGrounded)
				rigidbody2D.AddForce(new Vector2(0, -90));
			anim.SetBool("Down", true);
		} else if (!Input.GetKey(KeyCode.DownArrow))
		{anim.SetBool("Down", false);}

	}

	
	/// <summary>
	/// Each rectangle is the screen size divided by inspector values: x = W/posx, y = H/posy, width
	/// = W/widt, height = H/heigh. For example, on 1280x720 with posxJump 10, posyJump 1.5,
	/// widtJump 8 and heighJump 4, the jump button is at (128, 480) and is 160 by 180.
	/// </summary>
	void OnGUI() {

		if (knop && GUI.Button(new Rect(screenWJump / posxJump, screenHJump / posyJump, screenWJump / widtJump, screenHJump / heighJump), "", JumpStyle)) {
			knopJump = true;
				}
		if (knop && GUI.RepeatButton(new Rect(screenWPodcat / posxPodcat, screenHPodcat / posyPodcat, screenWPodcat / widtPodcat, screenHPodcat / heighPodcat), "", PodcatStyle)) {
			knopPodcat = true;
				}
			
		
		// GUI.Button is called before !paused is tested, so the button is still drawn while paused
		// but its clicks do nothing.
		if (fmenu && GUI.Button (new Rect (screenWFmenu / posxFmenu, screenHFmenu / posyFmenu, screenWFmenu / widtFmenu, screenHFmenu / heighFmenu), "", FmenuStyle) && !paused) {
			knop=false;
			Time.timeScale = 0f;
			paused = true;
			menuon = true;
			music.audio.Pause();
			menuFmenu = true;

				}

		// timeScale is reset before LoadLevel because it is global and stays at 0 across scene
		// loads.
		if (menud) {
			if (GUI.Button (new Rect (screenWDeadRest / posxDeadRest, screenHDeadRest / posyDeadRest, screenWDeadRest / widtDeadRest, screenHDeadRest / heighDeadRest), "", DeadRestStyle)) {
				GameObject.Find("Global").GetComponent<GlobalScore>().score +=PlusScore;
				Time.timeScale = 1f;
				Application.LoadLevel (Restart);	
			}
			if (GUI.Button (new Rect (screenWDeadMenu / posxDeadMenu, screenHDeadMenu / posyDeadMenu, screenWDeadMenu / widtDeadMenu, screenHDeadMenu / heighDeadMenu), "", DeadMenuStyle)) {
				GameObject.Find("Global").GetComponent<GlobalScore>().score = 0;
				Time.timeScale = 1f;
				Application.LoadLevel (MainMenu);
			}




		}
		
		if (menuf){
			if (GUI.Button (new Rect (screenWFinNext / posxFinNext, screenHFinNext / posyFinNext, screenWFinNext / widtFinNext, screenHFinNext / heighFinNext), "", FinNextStyle)) {
				GameObject.Find("Global").GetComponent<GlobalScore>().score = 0;
				Time.timeScale = 1f;
				Application.LoadLevel (nextlvl);	
			}
			if (GUI.Button (new Rect (screenWFinRest / posxFinRest, screenHFinRest / posyFinRest, screenWFinRest / widtFinRest, screenHFinRest / heighFinRest), "", FinRestStyle)) {
				GameObject.Find("Global").GetComponent<GlobalScore>().score = 0;
				Time.timeScale = 1f;
				Application.LoadLevel (Restart);	
			}
			if (GUI.Button (new Rect (screenWFinMenu / posxFinMenu, screenHFinMenu / posyFinMenu, screenWFinMenu / widtFinMenu, screenHFinMenu / heighFinMenu), "", FinMenuStyle)) {
				GameObject.Find("Global").GetComponent<GlobalScore>().score = 0;
				Time.timeScale = 1f;
				Application.LoadLevel (MainMenu);
			}
			
		}
		
		// This runs on every GUI pass while win is true; the comparison limits it to one write and
		// never lowers a higher saved level. GetInt returns 0 for a missing key, so the first
		// finish with unlcokLevel of 1 or more writes it.
		if (win && PlayerPrefs.GetInt ("LevelSave") < unlcokLevel) {
			
			PlayerPrefs.SetInt("LevelSave",unlcokLevel);
			
			
		}
		





		if (GUIpom) {
			GUI.Box(new Rect(screenWFBox/posxFBox,screenHFBox/posyFBox,screenWFBox/widtFBox,screenHFBox/heighFBox),"",FBoxStyle);
			if (GUI.Button (new Rect (screenWnextHelp / posxnextHelp, screenHnextHelp / posynextHelp, screenWnextHelp / widtnextHelp, screenHnextHelp / heighnextHelp), "", nextHelpStyle)) {
				menuon = true;
				GUIpom = false;
			}
		}
		// The pause menu is opened either by the pause button or by returning from the help box.
		if (menuon) {
			if (GUI.Button (new Rect (screenWHelp / posxHelp, screenHHelp / posyHelp, screenWHelp / widtHelp, screenHHelp / heighHelp), "", HelpStyle)) {
				menuon = false;
				GUIpom = true;
				
			}

			// Resume undoes what the pause button set: it restores the controls, timeScale 1 and
			// the music.
			if (GUI.Button (new Rect (screenWFResume / posxFResume, screenHFResume / posyFResume, screenWFResume / widtFResume, screenHFResume / heighFResume), "", FResumeStyle)) {
				menuFmenu=false;
				knop=true;
				menuon = false;
				paused = false;
				Time.timeScale = 1f;
				music.audio.Play();
			}
			
			
			
			
			if (GUI.Button (new Rect (screenWFRestart / posxFRestart, screenHFRestart / posyFRestart, screenWFRestart / widtFRestart, screenHFRestart / heighFRestart), "", FRestartStyle)) {
				
				GameObject.Find("Global").GetComponent<GlobalScore>().score +=PlusScore;
				Time.timeScale = 1f;
				Application.LoadLevel (Restart);	
			}
			
			if (GUI.Button (new Rect (screenWFmenuKnop / posxFmenuKnop, screenHFmenuKnop / posyFmenuKnop, screenWFmenuKnop / widtFmenuKnop, screenHFmenuKnop / heighFmenuKnop), "", FmenuKnopStyle)) {
				menuon = false;
				go = true;
			}
		}
		
		
		
		
		
		
		
		// The confirmation stays open until Yes loads the main menu with the score at 0, or No
		// returns to the pause menu.
		if (go) {
			
			if (GUI.Button (new Rect (screenWFYes / posxFYes, screenHFYes / posyFYes, screenWFYes / widtFYes, screenHFYes / heighFYes), "", FYesStyle)) {
				GameObject.Find("Global").GetComponent<GlobalScore>().score = 0;
				Time.timeScale = 1f;
				Application.LoadLevel (MainMenu);
				
			}

			if (GUI.Button (new Rect (screenWFNo / posxFNo, screenHFNo / posyFNo, screenWFNo / widtFNo, screenHFNo / heighFNo), "", FNoStyle)) {
				go = false;
				menuon = true;
			}
			
		}

		 // The end screen draws its box each pass; both of its buttons set the score to 0 before
		 // loading.
		 if(TheEnd){
			GUI.Box(new Rect(screenWTheEnd/posxTheEnd,screenHTheEnd/posyTheEnd,screenWTheEnd/widtTheEnd,screenHTheEnd/heighTheEnd),"",TheEndStyle);
			if (GUI.Button (new Rect (screenWTheEndMenu / posxTheEndMenu, screenHTheEndMenu / posyTheEndMenu, screenWTheEndMenu / widtTheEndMenu, screenHTheEndMenu / heighTheEndMenu), "", TheEndMenuStyle)) {
				GameObject.Find("Global").GetComponent<GlobalScore>().score = 0;
				Time.timeScale = 1f;
				Application.LoadLevel (MainMenu);
			}
			
			if (GUI.Button (new Rect (screenWTheEndRest / posxTheEndRest, screenHTheEndRest / posyTheEndRest, screenWTheEndRest / widtTheEndRest, screenHTheEndRest / heighTheEndRest), "", TheEndRestStyle)) {
				GameObject.Find("Global").GetComponent<GlobalScore>().score = 0;
				Time.timeScale = 1f;
				Application.LoadLevel (Restart);	
			}

		 }
	}
	
	
	/// <summary>
	/// Each on-screen button has its own group of fields: screen width and height copies refreshed
	/// in Update, four inspector divisors for position and size, and a GUIStyle.
	/// </summary>
	float screenWFBox;
	float screenHFBox;
	public float widtFBox;
	public float heighFBox;
	public float posxFBox;
	public float posyFBox;
	public GUIStyle FBoxStyle;
	float screenWHelp;
	float screenHHelp;
	public float widtHelp;
	public float heighHelp;
	public float posxHelp;
	public float posyHelp;
	public GUIStyle HelpStyle;
	float screenWnextHelp;
	float screenHnextHelp;
	public float widtnextHelp;
	public float heighnextHelp;
	public float posxnextHelp;
	public float posynextHelp;
	public GUIStyle nextHelpStyle;
	float screenWFmenu;
	float screenHFmenu;
	public float widtFmenu;
	public float heighFmenu;
	public float posxFmenu;
	public float posyFmenu;
	public GUIStyle FmenuStyle;
	float screenWFResume;
	float screenHFResume;
	public float widtFResume;
	public float heighFResume;
	public float posxFResume;
	public float posyFResume;
	public GUIStyle FResumeStyle;
	float screenWFRestart;
	float screenHFRestart;
	public float widtFRestart;
	public float heighFRestart;
	public float posxFRestart;
	public float posyFRestart;
	public GUIStyle FRestartStyle;
	float screenWFmenuKnop;
	float screenHFmenuKnop;
	public float widtFmenuKnop;
	public float heighFmenuKnop;
	public float posxFmenuKnop;
	public float posyFmenuKnop;
	public GUIStyle FmenuKnopStyle;
	float screenWFYes;
	float screenHFYes;
	public float widtFYes;
	public float heighFYes;
	public float posxFYes;
	public float posyFYes;
	public GUIStyle FYesStyle;
	float screenWFNo;
	float screenHFNo;
	public float widtFNo;
	public float heighFNo;
	public float posxFNo;
	public float posyFNo;
	public GUIStyle FNoStyle;
	float screenWDeadRest;
	float screenHDeadRest;
	public float widtDeadRest;
	public float heighDeadRest;
	public float posxDeadRest;
	public float posyDeadRest;
	public GUIStyle DeadRestStyle;
	float screenWDeadMenu;
	float screenHDeadMenu;
	public float widtDeadMenu;
	public float heighDeadMenu;
	public float posxDeadMenu;
	public float posyDeadMenu;
	public GUIStyle DeadMenuStyle;
	float screenWFinNext;
	float screenHFinNext;
	public float widtFinNext;
	public float heighFinNext;
	public float posxFinNext;
	public float posyFinNext;
	public GUIStyle FinNextStyle;
	float screenWFinRest;
	float screenHFinRest;
	public float widtFinRest;
	public float heighFinRest;
	public float posxFinRest;
	public float posyFinRest;
	public GUIStyle FinRestStyle;
	float screenWFinMenu;
	float screenHFinMenu;
	public float widtFinMenu;
	public float heighFinMenu;
	public float posxFinMenu;
	public float posyFinMenu;
	public GUIStyle FinMenuStyle;
	float screenWJump;
	float screenHJump;
	public float widtJump;
	public float heighJump;
	public float posxJump;
	public float posyJump;
	public GUIStyle JumpStyle;
	float screenWPodcat;
	float screenHPodcat;
	public float widtPodcat;
	public float heighPodcat;
	public float posxPodcat;
	public float posyPodcat;
	public GUIStyle PodcatStyle;
	float screenWTheEnd;
	float screenHTheEnd;
	public float widtTheEnd;
	public float heighTheEnd;
	public float posxTheEnd;
	public float posyTheEnd;
	public GUIStyle TheEndStyle;
	float screenWTheEndMenu;
	float screenHTheEndMenu;
	public float widtTheEndMenu;
	public float heighTheEndMenu;
	public float posxTheEndMenu;
	public float posyTheEndMenu;
	public GUIStyle TheEndMenuStyle;
	float screenWTheEndRest;
	float screenHTheEndRest;
	public float widtTheEndRest;
	public float heighTheEndRest;
	public float posxTheEndRest;
	public float posyTheEndRest;
	public GUIStyle TheEndRestStyle;
	/// <summary>
	/// Mirrors the sprite by negating the x of the local scale and toggles the facing flag so the
	/// two stay in step.
	/// </summary>
	void Flip () {
		isFacingRight = !isFacingRight;
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}
}
