/*
 * Proxies a nested Java observer interface, which is why its name contains a $, and logs the
 * obtained id with the success flag.
 */
using UnityEngine;

namespace SydaTec
{
	public class GCMIdObserver : AndroidJavaProxy
	{
		public GCMIdObserver() : base("in.co.cc.nsdk.utils.GCMUtil$GCMIdObserver")
		{
			Debug.Log("GCMIdObserver constructor");
		}

		public void onGCMIdObtained(bool success, string id)
		{
			Debug.Log("GCMListener success:"+success+" Id:"+id);
		}
	}
}
