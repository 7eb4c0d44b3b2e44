/*
 * Receives a Java permission callback, passes the result to NSDK.instance, and then passes it to
 * any C# subscribers of the event.
 */
using UnityEngine;
using SydaTec;

namespace SydaTec
{
	public class AskPermissionObserver : AndroidJavaProxy
	{
        public delegate void AskPermission(bool success);
        public event AskPermission onAskPermissionCalled;

		public AskPermissionObserver() : base("in.co.cc.nsdk.network.observers.AskPermissionObserver")
		{
			Debug.Log("AskPermissionObserver constructor");
		}

		public void onAskPermission(bool success)
		{
            NSDK.instance.onAskPermission(success);
            // The null check skips raising the event when nobody has subscribed.
            if (onAskPermissionCalled != null) {onAskPermissionCalled.Invoke(success);}
		}
	}
}
