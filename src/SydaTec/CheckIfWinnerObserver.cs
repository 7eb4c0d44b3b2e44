/*
 * Proxies a Java winner-check callback interface that has a success method and a failure method,
 * and each of them only writes a log line.
 */
using UnityEngine;

namespace SydaTec
{
	public class CheckIfWinnerObserver : AndroidJavaProxy
	{
		public CheckIfWinnerObserver() : base("com.beltarix.rewardsmodule.CheckIfWinnerObserver")
		{
			Debug.Log("CheckIfWinnerObserver constructor");
		}

		public void onSuccess(){
			Debug.Log("CheckIfWinnerObserver onSuccess");
		}

		public void onFailure(string startDate, string endDate, long remainingTime){
			Debug.Log("CheckIfWinnerObserver onFailure");
		}
	}
}
