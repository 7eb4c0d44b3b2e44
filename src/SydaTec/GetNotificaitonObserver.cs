/*
 * Implements the Java notification-fetch observer, and its method name and parameter types must
 * match the Java interface for the call to reach it.
 */
using UnityEngine;

namespace SydaTec
{
	public class GetNotificaitonObserver : AndroidJavaProxy
	{
        public GetNotificaitonObserver() : base("in.co.cc.nsdk.network.observers.GetNotificaitonObserver")
		{
			Debug.Log("GetNotificaitonObserver constructor");
		}

		public void onNotificationFetched(bool success, string error)
		{
			Debug.Log("onNotificationFetched success:"+success+" message:"+error);
		}
	}
}
