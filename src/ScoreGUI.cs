/*
 * Draws the score as a background box with a second box on top, whose text is the score field of
 * the GlobalScore component on the object named Global. Rects divide the screen size by inspector
 * values.
 */
using UnityEngine;

public class ScoreGUI : MonoBehaviour {
	
	public GUIText ScoreT;
	//Score Gui

	private float screenWFFOF;
	private float screenHFFOF;
	public float widtFFOF;
	public float heighFFOF;
	public  float posxFFOF;
	public  float posyFFOF;
	
	public GUIStyle FFOFStyle;

	private float screenWFFOFB;
	private float screenHFFOFB;
	public float widtFFOFB;
	public float heighFFOFB;
	public  float posxFFOFB;
	public  float posyFFOFB;
	
	public GUIStyle FFOFBStyle;


	void Start () {

	}

	void Update (){
		screenWFFOFB =Screen.width;
		screenHFFOFB = Screen.height;

		screenWFFOF =Screen.width;
		screenHFFOF = Screen.height;

		}

	void OnGUI(){
		GUI.Box (new Rect (screenWFFOFB /posxFFOFB,screenHFFOFB/posyFFOFB ,screenWFFOFB /widtFFOFB,screenHFFOFB /heighFFOFB),"",FFOFBStyle);
		// GameObject.Find runs on every GUI event. Without an object named Global it returns null
		// and this line throws.
		GUI.Box (new Rect (screenWFFOF /posxFFOF,screenHFFOF/posyFFOF ,screenWFFOF /widtFFOF,screenHFFOF /heighFFOF),""+ GameObject.Find("Global").GetComponent<GlobalScore>().score,FFOFStyle);
		}

}
