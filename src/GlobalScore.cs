/*
 * Holds the running score on the object named Global, which ScoreGUI shows and pmenu1 adds to or
 * clears.
 */
using UnityEngine;

public class GlobalScore : MonoBehaviour {
	public int score;
}
