/*
 * Works with a reward campaign SDK on Android. Start gets the current activity and passes it with
 * the game id to RewardMerchandise.init, and the availability and campaign-response methods then
 * query the SDK and log what it returns. A separate test method parses the JSON text held in
 * jsonResponse with LitJson.
 */
using System;
using LitJson;

using UnityEngine.UI;
using SydaTec;
using UnityEngine;

public class RewardModuleTest : MonoBehaviour
{

	public string RM_GAME_ID = "6";

	public static AndroidJavaObject context;

	public bool isCamapaignAvailable = false;
	public string campaignResponseString;

	public string jsonResponse = string.Empty;

	public JsonData campaignResponseObject = null;

	public int numberOfCampaigns;

	public JsonData[] campaignResponseObjectArray;

	public void testParseCampaignDataList()
	{

		// jsonResponse must hold an object whose "Data" array has at least two entries, since
		// index 1 is read below.
		campaignResponseObject = JsonMapper.ToObject(jsonResponse);
		numberOfCampaigns = campaignResponseObject["Data"].Count;

		Debug.Log("Test output - " + campaignResponseObject["Data"][1]["campaignid"]);

		Debug.Log("Test output, Number of Campaigns - " +
				campaignResponseObject["Data"].Count
		);

	}

	public void testParseCampaignData()
	{

	}

	void Start()
	{

		// On any other platform Start returns before init, so context stays null.
		if (Application.platform != RuntimePlatform.Android) return;
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		// The static context holds the running Android activity that init receives.
		context = jc.GetStatic<AndroidJavaObject>("currentActivity");

		//call init

		SydaTec.NAZARASDK.RewardMerchandise.init(context, RM_GAME_ID, true, false);


	}

	public void checkifCamapaignIsAvailable()
	{

		isCamapaignAvailable = SydaTec.NAZARASDK.RewardMerchandise.isCampaignsAvailable();

		Debug.Log("Is Campaign Available - " + isCamapaignAvailable);


	}

	public void getActiveCampaigns()
	{

		campaignResponseString = SydaTec.NAZARASDK.RewardMerchandise.getCampaignsResponse();
		Debug.Log("Campaign response - " + campaignResponseString);

		JSONObject campaignResponse = new JSONObject(campaignResponseString, -2, false, false);

	}


	public void isUserWinner(){



	}

	public void getLevelBaseGifts(){}

	public void getLeaderboardGifts(){}

}
