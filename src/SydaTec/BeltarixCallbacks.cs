/*
 * Defines Unity-side handlers for Java interfaces raised by an Android native plugin. Each class
 * is an AndroidJavaProxy whose base constructor names the Java interface it implements. When Java
 * code calls a method of that interface on the proxy, Unity finds a C# method with the same name
 * and compatible parameters and invokes it, so these names and signatures form the contract with
 * the Java side. Every handler here only writes its arguments to the Unity log and keeps no state.
 * An instance receives events only after it is passed to Java code that calls its interface.
 */
using System;
using UnityEngine;
using SimpleJSON;

namespace SydaTec
{

    /// <summary>
    /// Receives the result of a nearby-data fetch; the data arrives as a raw string and is logged
    /// without parsing.
    /// </summary>
    public class NearByObserver : AndroidJavaProxy
    {
        /// <summary>
        /// The string must be the exact fully qualified Java interface name, or the proxy will not
        /// stand in for that interface.
        /// </summary>
        public NearByObserver() : base("in.co.cc.nsdk.network.observers.NearByObserver")
        {
            Debug.Log("NearByObserver constructor");
        }

        /// <summary>
        /// The name and parameter types match the Java interface method; renaming it or changing
        /// its parameters stops Unity from routing the call here.
        /// </summary>
        public void onNearByFetched(bool success, String nearByData)
        {
            Debug.Log("NearByObserver success:" + success + " message:" + nearByData);
        }
    }

    public class TerminateObserver : AndroidJavaProxy
    {
        public TerminateObserver() : base("in.co.cc.nsdk.network.observers.TerminateObserver")
        {
            Debug.Log("TerminateObserver constructor");
        }

        /// <summary>
        /// These handlers run on the Java thread that raised the event, not on Unity's main thread,
        /// so code added here that touches Unity objects must not assume the main thread.
        /// </summary>
        public void onTerminated(bool success, String message)
        {
            Debug.Log("onTerminated success:" + success + " message:" + message);
        }
    }

    public class UnlockObserver : AndroidJavaProxy
    {
        public UnlockObserver() : base("in.co.cc.nsdk.network.observers.achievemnts.UnlockObserver")
        {
            Debug.Log("UnlockObserver constructor");
        }

        /// <summary>
        /// The second argument is a Java object reference wrapped by Unity; it is not read, and
        /// only the flag and response text are logged.
        /// </summary>
        public void onUnlocked(bool success, AndroidJavaObject a, String response)
        {
            Debug.Log("onUnlocked success:" + success + " response:" + response);
        }
    }

    public class UserLeaderBoardObserver : AndroidJavaProxy
    {
        public UserLeaderBoardObserver() : base("in.co.cc.nsdk.network.observers.UserLeaderBoardObserver")
        {
            Debug.Log("UserLeaderBoardObserver constructor");
        }

        /// <summary>
        /// The leaderboard payload arrives as a single string and is logged as is.
        /// </summary>
        public void onUserLeaderBoardFetched(bool success, String message)
        {
            Debug.Log("UserLeaderBoardObserver success:" + success + " message:" + message);
        }
    }

    public class UpdateUserProfileObserver : AndroidJavaProxy
    {
        public UpdateUserProfileObserver() : base("in.co.cc.nsdk.network.observers.UpdateUserProfileObserver")
        {
            Debug.Log("UpdateUserProfileObserver constructor");
        }

        /// <summary>
        /// Reports the outcome of a profile update as a success flag plus a message string.
        /// </summary>
        public void onUserUpdated(bool success, String message)
        {
            Debug.Log("onUserUpdated success:" + success + " message:" + message);
        }

    }

    public class UpdateAppObserver : AndroidJavaProxy
    {
        public UpdateAppObserver() : base("in.co.cc.nsdk.network.observers.UpdateAppObserver")
        {
            Debug.Log("UpdateAppObserver constructor");
        }

        public void onAppUpdated(bool success, String message)
        {
            Debug.Log("onAppUpdated success:" + success + " message:" + message);
        }
    }

    public class UploadPhoneContactsObserver : AndroidJavaProxy
    {
        public UploadPhoneContactsObserver() : base("in.co.cc.nsdk.network.observers.UploadPhoneContactsObserver")
        {
            Debug.Log("UploadPhoneContactsObserver constructor");
        }

        /// <summary>
        /// The upload result is reported as a flag plus a message; no contact data passes through
        /// here.
        /// </summary>
        public void onPhoneContactsUploaded(bool success, String message)
        {
            Debug.Log("onPhoneContactsUploaded success:" + success + " message:" + message);
        }
    }

    public class NotificationSubscribeObserver : AndroidJavaProxy
    {
        public NotificationSubscribeObserver() : base("in.co.cc.nsdk.network.observers.NotificationSubscribeObserver")
        {
            Debug.Log("NotificationSubscribeObserver constructor");
        }

        /// <summary>
        /// Subscribe and unsubscribe results arrive through separate interfaces, so each needs its
        /// own proxy instance.
        /// </summary>
        public void onTopicSubscribed(bool success, String message)
        {
            Debug.Log("onTopicSubscribed success:" + success + " message:" + message);
        }
    }

    public class NotificationUnSubscribeObserver : AndroidJavaProxy
    {
        public NotificationUnSubscribeObserver() : base("in.co.cc.nsdk.network.observers.NotificationUnSubscribeObserver")
        {
            Debug.Log("NotificationUnSubscribeObserver constructor");
        }

        public void onTopicUnSubscribed(bool success, String message)
        {
            Debug.Log("onTopicUnSubscribed success:" + success + " message:" + message);
        }
    }

    public class PostNotificationObserver : AndroidJavaProxy
    {
        public PostNotificationObserver() : base("in.co.cc.nsdk.network.observers.PostNotificationObserver")
        {
            Debug.Log("PostNotificationObserver constructor");
        }

        /// <summary>
        /// Reports whether a notification push succeeded, with a message string.
        /// </summary>
        public void onNotificationPushed(bool success, String message)
        {
            Debug.Log("onNotificationPushed success:" + success + " message:" + message);
        }
    }

    public class UserProfileObserver : AndroidJavaProxy
    {
        public UserProfileObserver() : base("in.co.cc.nsdk.network.observers.UserProfileObserver")
        {
            Debug.Log("UserProfileObserver");
        }

        /// <summary>
        /// Despite the parameter name, the second string is logged on success as well as on
        /// failure.
        /// </summary>
        public void onUserFetched(bool success, String error)
        {
            Debug.Log("onUserFetched callback Called " + success + "error:" + error);
        }
    }

    public class WebViewListener : AndroidJavaProxy
    {
        public WebViewListener() : base("in.co.cc.nsdk.reward.WebViewListener")
        {
            Debug.Log("WebViewListener");
        }

        /// <summary>
        /// Carries two strings besides the flag; userTotalPoints is logged as text and is not
        /// converted to a number.
        /// </summary>
        public void onWebViewClosed(bool success, String result, String userTotalPoints)
        {
            Debug.Log("onWebViewClosed Succces: " + success + "result:" + result + " UserTotalPoints" + userTotalPoints);
        }
    }

    public class NotificationToggleListener : AndroidJavaProxy
    {
        public NotificationToggleListener() : base("in.co.cc.nsdk.network.observers.NotificationToggleListener")
        {
            Debug.Log("NotificationToggleListener constructor");
        }

        /// <summary>
        /// Carries two flags: whether the toggle request succeeded, and the resulting enabled
        /// state.
        /// </summary>
        public void onNotificationToggle(bool success, bool isEnable, String message)
        {
            Debug.Log("onNotificationToggle success:" + success + " isEnable " + isEnable + " message:" + message);

        }
    }

    /// <summary>
    /// Unlike the result observers, this interface has nine parameterless event methods, each of
    /// which logs only its own name.
    /// </summary>
    public class SeventyNineCallback : AndroidJavaProxy
    {
        public SeventyNineCallback() : base("in.co.cc.nsdk.ad.seventynine.SeventyNineCallback")
        {
            Debug.Log("SeventyNineCallback constructor");
        }
        

        public void onAdStarted()
        {
            Debug.Log("onAdStarted");
        }

        /// <summary>
        /// The 25, 50 and 75 progress points are separate Java methods, so each needs its own
        /// handler here.
        /// </summary>
        public void onVideoView25()
        {
            Debug.Log("onVideoView25 ");
        }

        public void onVideoView50()
        {
            Debug.Log("onVideoView50");
        }

        public void onVideoView75()
        {
            Debug.Log("oonVideoView75");
        }

        public void onAdFinished()
        {
            Debug.Log("onAdFinished");
        }

        public void onClosed()
        {
            Debug.Log("onClosed");
        }

        public void onAdClicked()
        {
            Debug.Log("onAdClicked");
        }

        public void onSkipEnabled()
        {
            Debug.Log("onSkipEnabled");
        }

        /// <summary>
        /// No error details are passed to this callback, so only the fact that an error occurred is
        /// logged.
        /// </summary>
        public void onErrorReceived()
        {
            Debug.Log("onErrorReceived");
        }
    }

    /// <summary>
    /// Handles video ad download and playback events; the parameter types follow the Java interface
    /// and include a float, a string, a Boolean and a Java object.
    /// </summary>
    public class BeltarixPokktCallBacks : AndroidJavaProxy
    {
        public BeltarixPokktCallBacks() : base("in.co.cc.nsdk.ad.pokkt.BeltarixPokktCallBacks")
        {
            Debug.Log("BeltarixPokktCallBacks constructor");
        }

		
		public void onDownloadCompleted (float v)
		{
			Debug.Log ("onDownloadCompleted :" + v);
		}

		
		public void onDownloadFailed (String s)
		{
			Debug.Log ("onDownloadFailed :" + s);
		}

		
		/// <summary>
		/// Boolean here is System.Boolean, the same type as the bool used by the other handlers.
		/// </summary>
		public void onVideoClosed (Boolean b)
		{
			Debug.Log ("onVideoClosed :" + b);
		}

		
		public void onVideoCompleted ()
		{
			Debug.Log ("onVideoCompleted");
		}

		
		public void onVideoDisplayed ()
		{
			Debug.Log ("onVideoDisplayed");
		}

		
		/// <summary>
		/// videoResponse is a wrapped Java object that is not read here; only the event name is
		/// logged.
		/// </summary>
		public void onVideoGratified (AndroidJavaObject videoResponse)
		{
			Debug.Log ("onVideoGratified");
		}

		
		/// <summary>
		/// Takes no arguments, so only the event name is logged.
		/// </summary>
		public void onVideoSkipped ()
		{
			Debug.Log ("onVideoSkipped :");
		}

    }
}
