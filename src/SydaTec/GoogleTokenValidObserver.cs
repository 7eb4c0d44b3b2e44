/*
 * Receives the Java token-verification result through the proxy and logs both the success flag and
 * the error text.
 */
using UnityEngine;

namespace SydaTec
{
	public class GoogleTokenValidObserver : AndroidJavaProxy
	{
        public GoogleTokenValidObserver() : base("in.co.cc.nsdk.network.observers.GoogleTokenValidObserver")
		{
			Debug.Log("GoogleTokenValidObserver constructor");
		}

		public void onTokenVerified(bool success, string error)
		{
			Debug.Log("onTokenVerified Success:"+success+"Error:"+error);
		}
	}
}
