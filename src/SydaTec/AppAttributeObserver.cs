/*
 * Implements a Java callback interface through Unity's AndroidJavaProxy so that Java code can
 * report an app-attribute fetch result, which is only logged.
 */
using UnityEngine;

namespace SydaTec
{
    public class AppAttributeObserver:AndroidJavaProxy
    {
        public AppAttributeObserver() : base("in.co.cc.nsdk.network.observers.AppAttributeObserver")
        {
            Debug.Log("AppAttributeObserver");
        }

        public void onAppAttributeFetched(bool success , string error){
            Debug.Log("onAppAttributeFetched success:"+success+" error:"+error);
        }
    }
}
