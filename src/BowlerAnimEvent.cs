/*
 * Forwards animation events on this object's clips to the assigned BowlerController's sound and
 * ball-release methods.
 */
using UnityEngine;

public class BowlerAnimEvent : MonoBehaviour {

	public BowlerController bowlerController;

	public void playBowlerSound()
	{
		bowlerController.playBowlerSound ();
	}
	public void ballReleaseMthd()
	{
		bowlerController.ballReleaseMthd ();
	}
}
