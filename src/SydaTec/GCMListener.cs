/*
 * Receives incoming notifications from Java, but only the type and sender are logged, and the
 * bundle object is not read.
 */
using UnityEngine;

namespace SydaTec
{
	public class GCMListener : AndroidJavaProxy
	{
        public GCMListener() : base("in.co.cc.nsdk.gcm.GCMListener")
		{
			Debug.Log("GCMListener constructor");
		}

        public void onNotificationRecieved(string type, string senderId, AndroidJavaObject bundle) {
			Debug.Log("GCMListener type:"+type+" senderId:"+senderId);

        }
	}
}
