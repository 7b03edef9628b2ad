/*
 * Moves the object to startPoint on Start and back there on touching a killbox trigger. Touching a
 * savePoint trigger stores its position in curSavePos.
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
			transform.position = startPoint.transform.position;
		}
		
	}
}
