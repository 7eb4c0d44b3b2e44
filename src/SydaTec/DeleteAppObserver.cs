/*
 * Java calls onAppDeleted through this proxy to report an app-deletion result, which is logged
 * together with its message.
 */
using UnityEngine;

namespace SydaTec
{
	public class DeleteAppObserver : AndroidJavaProxy
	{
        public DeleteAppObserver() : base("in.co.cc.nsdk.network.observers.DeleteAppObserver")
		{
			Debug.Log("DeleteAppObserver constructor");
		}

		public void onAppDeleted(bool success, string message)
		{
			Debug.Log("onAppDeleted success:"+success+" message:"+message);
		}
	}
}
