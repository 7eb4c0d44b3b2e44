/*
 * Lets Java report whether winner details were submitted, and the C# side only logs the boolean
 * result it receives.
 */
using UnityEngine;

namespace SydaTec
{
	public class CheckWinnerDetailsSubmitted : AndroidJavaProxy
	{
		public CheckWinnerDetailsSubmitted() : base("com.beltarix.rewardsmodule.CheckWinnerDetailsSubmitted")
		{
			Debug.Log("CheckWinnerDetailsSubmitted constructor");
		}

		public void onWinnerDetailsSubmitted(bool success){
			Debug.Log("CheckWinnerDetailsSubmitted onWinnerDetailsSubmitted " + success);
		}
	}
}
