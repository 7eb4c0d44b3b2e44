/*
 * Receives Java's API initialisation result, logs it, hands it to NSDK.instance, and then raises
 * onApiInitCalled for C# listeners.
 */
using UnityEngine;
using SydaTec;

namespace SydaTec
{
	public class InitApiObserver : AndroidJavaProxy
	{
        public delegate void ApiInit(bool success , string message);
        public event ApiInit onApiInitCalled;

        public InitApiObserver() : base("in.co.cc.nsdk.network.observers.InitApiObserver")
		{
			Debug.Log("InitApiObserver constructor");
		}

		public void onApiInit(bool success, string message)
		{
			Debug.Log("onAPiInit success:"+success+" message:"+message);
            // NSDK.instance is notified first, so event subscribers run only after this call
            // returns.
            NSDK.instance.onApiInit(success, message);
            if (onApiInitCalled != null) { onApiInitCalled.Invoke(success, message); }
		}
	}
}
