/*
 * Moves the object to startPoint on Start and stores that position in curSavePos. Touching a
 * savePoint trigger stores its position in curSavePos, and touching a killbox trigger moves it
 * back to curSavePos.
 */
using UnityEngine;

public class Spawn : MonoBehaviour {
	public Transform startPoint;
	public Vector3 curSavePos;
	void Start () {
		if(startPoint!= null)
		{
			transform.position = startPoint.transform.position;
			curSavePos=transform.position;
		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "savePoint"){
			curSavePos = transform.position;
			
		}
		if(other.tag == "killbox"){
			transform.position = curSavePos;
		}
		
	}
}
