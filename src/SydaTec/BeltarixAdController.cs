/*
 * Bridges ad events from the Android side into C#. Each proxy class extends AndroidJavaProxy and
 * passes a Java interface name to its base constructor. Java calls on that interface then reach
 * the C# method with the same name. AdCallback only logs events and keeps the latest created ad in
 * a static field. InterstitialCallback and VideoCallback turn each Java map argument into a
 * Dictionary<string,string> with CSharpUtil.getDictionaryFromHashMap and forward it to
 * NSDK.instance. BeltarixAd holds integer codes for ad timing and banner placement.
 */
using UnityEngine;

namespace SydaTec
{
		public class AdCallback : AndroidJavaProxy
		{
				/// <summary>
				/// Set by onAdCreated and shared by every AdCallback instance, so a later creation
				/// replaces the earlier object.
				/// </summary>
				public static AndroidJavaObject ad;

				/// <summary>
				/// The interface name must match the Java side exactly, because the proxy routes
				/// calls only for that interface. The C# method names below must likewise match the
				/// Java interface methods.
				/// </summary>
				public AdCallback ():base("in.co.cc.nsdk.ad.AdCallback")
				{
						Debug.Log ("AdCallback constructor");
				}

				public  void onAdLoaded( AndroidJavaObject v,AndroidJavaObject i)
				{
						Debug.Log ("AdCallback onAdLoaded");
				}
                
				public void onAdClicked (AndroidJavaObject v,AndroidJavaObject i)
				{
						Debug.Log ("AdCallback onAdClicked");
				}
                
				public void onNoAd (AndroidJavaObject v,AndroidJavaObject i)
				{
						Debug.Log ("AdCallback onNoAd");
				}
                
				public  void onError (AndroidJavaObject v, AndroidJavaObject i)
				{
						// The null check logs the literal text null instead of calling getMessage
						// on a missing object.
						Debug.Log ("AdCallback onError " + (i != null ? i.Call<string>("getMessage") : "null"));
				}
                
				public void onAdCreated (AndroidJavaObject v)
				{
						Debug.Log ("AdCallback onAdCreated");
						ad = v;
				}
                
				public void onAdClosed (AndroidJavaObject v)
				{
						Debug.Log ("AdCallback onAdClosed");
				}
		}

		public class InterstitialCallback : AndroidJavaProxy
		{
				public static AndroidJavaObject ad;

				public InterstitialCallback ():base("in.co.cc.nsdk.ad.mediation.InterstitialCallback")
				{
						Debug.Log ("InterstitialCallback constructor");
				}

				/// <summary>
				/// Each handler converts the map before forwarding, so NSDK receives an empty
				/// dictionary when Java passes null.
				/// </summary>
				public  void onShowAd (AndroidJavaObject map)
				{
						NSDK.instance.onShowAd (CSharpUtil.getDictionaryFromHashMap (map));
                  
				}

				public  void onAdRequestSend (AndroidJavaObject map)
				{
						NSDK.instance.onAdRequestSend (CSharpUtil.getDictionaryFromHashMap (map));
                  
				}

				/// <summary>
				/// Java's onClosed is routed to NSDK.onAdClosed. The names differ on the two sides,
				/// so renaming either one breaks the link.
				/// </summary>
				public  void onClosed (AndroidJavaObject map)
				{
						NSDK.instance.onAdClosed (CSharpUtil.getDictionaryFromHashMap (map));
                 
				}

				public  void onAdClicked (AndroidJavaObject map)
				{
						NSDK.instance.onAdClicked (CSharpUtil.getDictionaryFromHashMap (map));
                  
				}

				public  void onErrorReceived (AndroidJavaObject map)
				{

						NSDK.instance.onAdErrorReceived (CSharpUtil.getDictionaryFromHashMap (map));
                 
				}

				public  void onAdLoaded (AndroidJavaObject map)
				{
						NSDK.instance.onAdLoaded (CSharpUtil.getDictionaryFromHashMap (map));
                 
				}

				public  void onAdOpened (AndroidJavaObject map)
				{
						NSDK.instance.onAdOpened (CSharpUtil.getDictionaryFromHashMap (map));
                  
				}
		}

		public class VideoCallback : AndroidJavaProxy
		{
				public static AndroidJavaObject ad;

				public VideoCallback ():base("in.co.cc.nsdk.ad.mediation.VideoCallback")
				{
						Debug.Log ("VideoCallback constructor");
				}

				public  void onShowVideo (AndroidJavaObject map)
				{


						NSDK.instance.onShowVideo (CSharpUtil.getDictionaryFromHashMap (map));
                  
				}

				public  void onAdRequestSend (AndroidJavaObject map)
				{
						// Goes to the same NSDK.onAdRequestSend as the interstitial handler, so
						// only the map contents tell video requests apart.
						NSDK.instance.onAdRequestSend (CSharpUtil.getDictionaryFromHashMap (map));
                  
				}

				public  void onDownloadCompleted (AndroidJavaObject map)
				{
						// Video events with generic Java names go to NSDK methods carrying a Video
						// prefix. onAdStarted, onAdCompleted and onAdSkipped below keep their
						// names unchanged.
						NSDK.instance.onVideoDownloadCompleted (CSharpUtil.getDictionaryFromHashMap (map));
                  
				}

				public  void onAdFinished (AndroidJavaObject map)
				{
						NSDK.instance.onVideoFinished (CSharpUtil.getDictionaryFromHashMap (map));
                  
				}

				public  void onClosed (AndroidJavaObject map)
				{
						NSDK.instance.onVideoClosed (CSharpUtil.getDictionaryFromHashMap (map));
                  
				}

				public  void onErrorReceived (AndroidJavaObject map)
				{
						NSDK.instance.onVideoErrorReceived (CSharpUtil.getDictionaryFromHashMap (map));
                 
				}

				public void onAdStarted (AndroidJavaObject map)
				{
						NSDK.instance.onAdStarted (CSharpUtil.getDictionaryFromHashMap (map));
                  
				}

				public void onAdCompleted (AndroidJavaObject map)
				{
						NSDK.instance.onAdCompleted (CSharpUtil.getDictionaryFromHashMap (map));
                  
				}

				public void onAdSkipped (AndroidJavaObject map)
				{
						NSDK.instance.onAdSkipped (CSharpUtil.getDictionaryFromHashMap (map));
                  
				}
		}

		public class BeltarixAd
		{
				public static class AdTiming
				{
						/// <summary>
						/// These are plain static ints rather than an enum or consts, so callers
						/// pass them as int and any code can reassign them.
						/// </summary>
						public static int START = 0;
						public static int MIDDLE = 1;
						public static int END = 2;
				}

				public static class BannerPosition
				{
						public static int BANNER_ALIGNMENT_TOP_LEFT = 0;
						/// <summary>
						/// DOESNT_MATTER is -1, outside the 0 to 6 range of the alignments, so it
						/// cannot collide with any of them.
						/// </summary>
						public static int DOESNT_MATTER = -1;
						public static int BANNER_ALIGNMENT_TOP_CENTER = 1;
						public static int BANNER_ALIGNMENT_TOP_RIGHT = 2;
						public static int BANNER_ALIGNMENT_CENTER_VERTICAL = 3;
						public static int BANNER_ALIGNMENT_BOTTOM_LEFT = 4;
						public static int BANNER_ALIGNMENT_BOTTOM_CENTER = 5;
						public static int BANNER_ALIGNMENT_BOTTOM_RIGHT = 6;
				}
		}
}
