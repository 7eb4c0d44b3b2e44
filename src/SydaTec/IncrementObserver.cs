/*
 * Receives an achievement increment result from Java, and the middle AndroidJavaObject argument is
 * not read, so only success and response are logged.
 */
using UnityEngine;

namespace SydaTec
{
	public class IncrementObserver : AndroidJavaProxy
	{
		public IncrementObserver() : base("in.co.cc.nsdk.network.observers.achievemnts.IncrementObserver")
		{
			Debug.Log("IncrementObserver constructor");
		}

		public void onIncremented(bool success, AndroidJavaObject a, string response)
		{
			Debug.Log("onIncremented success:"+success+" response:"+response);
		}
	}
}
