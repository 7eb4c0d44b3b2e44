/*
 * Shows the challenger-mode leaderboard screen: three mutually exclusive tabs (daily, weekly,
 * monthly), each with a reward image, an end-time label or a "tournament over" banner. Reward data
 * comes from the shared RewardsManager singleton; Update polls its flags each frame and swaps in
 * the matching sprite, downloading one when the gift name has no bundled sprite. The play button
 * runs an online check, then a login check that polls every second, then a popup listing all three
 * end times. Most taps also send an analytics event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using SydaTec.NAZARASDK;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class ChallengerMode_UI : MonoBehaviour
{
	public LivesManager lm;
	public Toggle[] leaderboardType_Toggles;
	public Image[] leaderboardType_Image;
	public Sprite[] leaderboardType_Selected;
	public Sprite[] leaderboardType_Unselected;
	public LeaderboardGetter leaderboardGetter;
	public GameObject popupPanel;
	public GameObject timeLeftPopup;
	public Timer timerObject;
	public Text timerValue;
	public GameObject timerGO;
	public Text rewardTitle;
	public GameObject rewardImage_Daily;
	public GameObject rewardImage_Weekly;
	public GameObject rewardImage_Monthly;
	public GameObject tournamentOver;
	public Image tournamentOverHolder;
	public Sprite tournamentOver_Daily;
	public Sprite tournamentOver_Weekly;
	public Sprite tournamentOver_Monthly;
	public Image dailyReward_1to10;
	public Image weeklyReward_1to10;
	public Image monthlyReward_1to10;
	public Sprite tshirt;
	public Sprite cap;
	public Sprite bat;
	public Sprite kit;
	public Sprite meetrcb;
	public Sprite fetchingImage;
	public Text timeLeftDaily;
	public Text timeLeftWeekly;
	public Text timeLeftAllTime;

	private void Start()
	{
	}

	/// <summary>
	/// Until the gift JSON has arrived, each slot shows the fetching placeholder; otherwise it
	/// shows a default sprite, which Update replaces once the matching "got" flag is raised.
	/// </summary>
	private void resetAllImages()
	{
		if (RewardsManager.instance.jsonObject_LeaderboardGift_Daily == null)
		{
			dailyReward_1to10.sprite = fetchingImage;
		}
		else
		{
			dailyReward_1to10.sprite = tshirt;
		}
		if (RewardsManager.instance.jsonObject_LeaderboardGift_Weekly == null)
		{
			weeklyReward_1to10.sprite = fetchingImage;
		}
		else
		{
			weeklyReward_1to10.sprite = kit;
		}
		if (RewardsManager.instance.jsonObject_LeaderboardGift_Custom == null)
		{
			monthlyReward_1to10.sprite = fetchingImage;
		}
		else
		{
			monthlyReward_1to10.sprite = meetrcb;
		}
		timerGO.SetActive(false);
	}

	/// <summary>
	/// Order matters: images are reset before initializeAllData selects the daily tab, so the tab's
	/// title logic sees the same null/non-null gift data.
	/// </summary>
	public void OnEnable()
	{
		resetAllImages();
		initializeAllData();
		event_Leaderboard("Leaderboard_load");
	}

	/// <summary>
	/// Cancels any pending playToWin call and the login polling, so neither fires while the screen
	/// is hidden.
	/// </summary>
	private void OnDisable()
	{
		CancelInvoke();
	}

	/// <summary>
	/// Each flag is cleared before its sprite is chosen, so every arrival is handled once even
	/// though Update runs every frame. Only the first entry of the "data" array is read. A known
	/// gift_name picks a bundled sprite; any other name downloads the gift_image URL into the same
	/// slot.
	/// </summary>
	private void Update()
	{
		if (RewardsManager.instance.gotLeaderboardGift_Daily)
		{
			Debug.LogWarning("Daily Gift Sprite");
			RewardsManager.instance.gotLeaderboardGift_Daily = false;
			if (RewardsManager.instance.jsonObject_LeaderboardGift_Daily["data"][0]["gift_name"].ToString().Equals("tshirt"))
			{
				Debug.Log("got Image - tshirt");
				dailyReward_1to10.sprite = tshirt;
			}
			else if (RewardsManager.instance.jsonObject_LeaderboardGift_Daily["data"][0]["gift_name"].ToString().Equals("cap"))
			{
				Debug.Log("got Image - cap");
				dailyReward_1to10.sprite = cap;
			}
			else
			{
				Debug.Log("downloading Image");
				StartCoroutine(downloadRewardImageFromURL(RewardsManager.instance.jsonObject_LeaderboardGift_Daily["data"][0]["gift_image"].ToString(), dailyReward_1to10));
			}
		}
		if (RewardsManager.instance.gotLeaderboardGift_Weekly)
		{
			Debug.LogWarning("Weekly Gift Sprite");
			RewardsManager.instance.gotLeaderboardGift_Weekly = false;
			if (RewardsManager.instance.jsonObject_LeaderboardGift_Weekly["data"][0]["gift_name"].ToString().Equals("bat"))
			{
				Debug.Log("got Image - bat");
				weeklyReward_1to10.sprite = bat;
			}
			else if (RewardsManager.instance.jsonObject_LeaderboardGift_Weekly["data"][0]["gift_name"].ToString().Equals("kit"))
			{
				Debug.Log("got Image - kit");
				weeklyReward_1to10.sprite = kit;
			}
			else
			{
				Debug.Log("downloading Image");
				StartCoroutine(downloadRewardImageFromURL(RewardsManager.instance.jsonObject_LeaderboardGift_Weekly["data"][0]["gift_image"].ToString(), weeklyReward_1to10));
			}
		}
		// The monthly flag reads the Monthly JSON, while resetAllImages and the custom block below
		// both target the same monthly slot from the Custom JSON; whichever runs last sets the
		// shown sprite.
		if (RewardsManager.instance.gotLeaderboardGift_Monthly)
		{
			Debug.LogWarning("Monthly Gift Sprite");
			RewardsManager.instance.gotLeaderboardGift_Monthly = false;
			if (RewardsManager.instance.jsonObject_LeaderboardGift_Monthly["data"][0]["gift_name"].ToString().Equals("meetrcb"))
			{
				Debug.Log("got Image - meetrcb");
				monthlyReward_1to10.sprite = meetrcb;
			}
			else
			{
				Debug.Log("downloading Image");
				StartCoroutine(downloadRewardImageFromURL(RewardsManager.instance.jsonObject_LeaderboardGift_Monthly["data"][0]["gift_image"].ToString(), monthlyReward_1to10));
			}
		}
		// Returning early here skips only the custom block, because it is the last check in
		// Update.
		if (!RewardsManager.instance.gotLeaderboardGift_Custom)
		{
			return;
		}
		Debug.LogWarning("Custom Gift Sprite");
		RewardsManager.instance.gotLeaderboardGift_Custom = false;
		if (RewardsManager.instance.jsonObject_LeaderboardGift_Custom["data"][0]["gift_name"].ToString().Equals("meetrcb"))
		{
			Debug.Log("got Image");
			monthlyReward_1to10.sprite = meetrcb;
			return;
		}
		Debug.Log("downloading Image");
		StartCoroutine(downloadRewardImageFromURL(RewardsManager.instance.jsonObject_LeaderboardGift_Custom["data"][0]["gift_image"].ToString(), monthlyReward_1to10));
	}

	/// <summary>
	/// Waits for the download, then copies the result into a new RGB24 texture of the same size.
	/// The sprite uses the full texture, a centre pivot and 100 pixels per unit, matching
	/// loadToImageFromTexture.
	/// </summary>
	private IEnumerator downloadRewardImageFromURL(string url, Image tempImage)
	{
		Debug.Log(GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);
		WWW www = new WWW(url);
		yield return www;
		Texture2D texture = new Texture2D(www.texture.width, www.texture.height, TextureFormat.RGB24, false);
		www.LoadImageIntoTexture(texture);
		Rect rec = new Rect(0f, 0f, texture.width, texture.height);
		tempImage.sprite = Sprite.Create(texture, rec, new Vector2(0.5f, 0.5f), 100f);
		www.Dispose();
		www = null;
	}

	/// <summary>
	/// Selecting daily also deselects the other two tabs. Counting the nested calls, this sends
	/// Tap_Weekly and Tap_Monthly twice each and Tap_Daily once.
	/// </summary>
	public void initializeAllData()
	{
		Debug.LogWarning(GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);
		onValueChanged_Daily(true);
		onValueChanged_Weekly(false);
		onValueChanged_Monthly(false);
	}

	private void updateToAvailableTexture()
	{
	}

	/// <summary>
	/// A null texture leaves the image's current sprite in place and only logs a warning.
	/// </summary>
	private void loadToImageFromTexture(Image image, Texture2D texture)
	{
		if (texture != null)
		{
			Rect rec = new Rect(0f, 0f, texture.width, texture.height);
			image.sprite = Sprite.Create(texture, rec, new Vector2(0.5f, 0.5f), 100f);
		}
		else
		{
			Debug.LogWarning("Not Updating as texture is  NULLLLLLL");
		}
	}

	/// <summary>
	/// The three tab handlers call one another only with false, and a false call does not recurse,
	/// so a selection ends after one level. The leaderboard index runs opposite to the tab index:
	/// daily is 2, weekly 1, monthly 0.
	/// </summary>
	public void onValueChanged_Daily(bool selected)
	{
		changeImage(0, selected);
		if (selected)
		{
			rewardImage_Daily.SetActive(true);
			rewardImage_Weekly.SetActive(false);
			rewardImage_Monthly.SetActive(false);
			leaderboardGetter.showLeaderboard(2);
			updateRewardTitle(RewardsManager.instance.jsonObject_LeaderboardGift_Daily, 0);
			onValueChanged_Weekly(false);
			onValueChanged_Monthly(false);
		}
		event_Leaderboard("Tap_Daily");
	}

	public void onValueChanged_Weekly(bool selected)
	{
		changeImage(1, selected);
		if (selected)
		{
			rewardImage_Daily.SetActive(false);
			rewardImage_Weekly.SetActive(true);
			rewardImage_Monthly.SetActive(false);
			leaderboardGetter.showLeaderboard(1);
			updateRewardTitle(RewardsManager.instance.jsonObject_LeaderboardGift_Weekly, 1);
			onValueChanged_Daily(false);
			onValueChanged_Monthly(false);
		}
		event_Leaderboard("Tap_Weekly");
	}

	public void onValueChanged_Monthly(bool selected)
	{
		changeImage(2, selected);
		if (selected)
		{
			rewardImage_Daily.SetActive(false);
			rewardImage_Weekly.SetActive(false);
			rewardImage_Monthly.SetActive(true);
			leaderboardGetter.showLeaderboard(0);
			updateRewardTitle(RewardsManager.instance.jsonObject_LeaderboardGift_Custom, 2);
			onValueChanged_Daily(false);
			onValueChanged_Weekly(false);
		}
		event_Leaderboard("Tap_Monthly");
	}

	/// <summary>
	/// With data, the banner is hidden and the end time is shown in format 1. With null data, the
	/// tournament-over banner appears, and leaderboardNumber 0, 1 or 2 picks its sprite; any other
	/// number leaves the previous sprite.
	/// </summary>
	private void updateRewardTitle(JsonData data, int leaderboardNumber)
	{
		if (data != null)
		{
			rewardTitle.text = string.Empty;
			timerGO.SetActive(true);
			tournamentOver.SetActive(false);
			// The end time is parsed with its own offset, converted to UTC, and shown 5h30m ahead
			// of UTC whatever the device's zone; validto "…T18:30:00Z" shows as 00:00 next day.
			timerValue.text = getEndTime(DateTimeOffset.Parse(data["data"][0]["validto"].ToString()).UtcDateTime.AddHours(5.0).AddMinutes(30.0), 1);
		}
		else
		{
			rewardTitle.text = string.Empty;
			timerGO.SetActive(false);
			tournamentOver.SetActive(true);
			if (leaderboardNumber == 0)
			{
				tournamentOverHolder.sprite = tournamentOver_Daily;
			}
			else if (leaderboardNumber == 1)
			{
				tournamentOverHolder.sprite = tournamentOver_Weekly;
			}
			else if (leaderboardNumber == 2)
			{
				tournamentOverHolder.sprite = tournamentOver_Monthly;
			}
		}
	}

	/// <summary>
	/// Any number other than 0 or 1 falls through to the monthly fetch time.
	/// </summary>
	private DateTime getFetchTime(int leaderboardNumber)
	{
		if (leaderboardNumber == 0)
		{
			return RewardsManager.instance.fetchTime_Daily;
		}
		if (leaderboardNumber == 1)
		{
			return RewardsManager.instance.fetchTime_Weekly;
		}
		return RewardsManager.instance.fetchTime_Monthly;
	}

	/// <summary>
	/// Takes the remaining seconds directly. A negative value hides the timer rather than starting
	/// it. Zero is accepted. The Timer must get its duration before Set and startTimer are called.
	/// </summary>
	public void loadTimerData(float secondsLeft)
	{
		if (secondsLeft < 0f)
		{
			Debug.LogWarning("Incorrect end time");
			timerGO.SetActive(false);
			return;
		}
		Debug.LogWarning("Time Left in seconds - " + secondsLeft);
		timerObject.duration = secondsLeft;
		timerObject.Set();
		timerObject.startTimer();
		timerGO.SetActive(true);
	}

	/// <summary>
	/// pos indexes three parallel arrays, so each must hold at least three entries, in the order
	/// daily, weekly, monthly.
	/// </summary>
	private void changeImage(int pos, bool selected)
	{
		if (selected)
		{
			leaderboardType_Image[pos].sprite = leaderboardType_Selected[pos];
		}
		else
		{
			leaderboardType_Image[pos].sprite = leaderboardType_Unselected[pos];
		}
	}

	/// <summary>
	/// Every event carries the same context fields plus the given action, and it is sent to two
	/// analytics back ends under the one event name "Leaderboard".
	/// </summary>
	public void event_Leaderboard(string action)
	{
		Dictionary<string, string> eventParams = new Dictionary<string, string>();
		eventParams.Add("Game_Date", SydaTec.NAZARASDK.Util.getCurrentDate());
		eventParams.Add("Game_Time", SydaTec.NAZARASDK.Util.getCurrentTime());
		eventParams.Add("Game_Version", SydaTec.NAZARASDK.Util.getAppVersion());
		eventParams.Add("User_id", SydaTec.NAZARASDK.Util.getUserId());
		eventParams.Add("Action", action);
		eventParams.Add("Scene", "MainMenuScene");
		eventParams.Add("Lifetime_Session_Number", SydaTec.NAZARASDK.Util.getLifeTimeSessionNumber().ToString());
		eventParams.Add("Lifetime_Day", SydaTec.NAZARASDK.Util.getLifeTimeDay().ToString());
		eventParams.Add("Currency", StoreManager.GetBalance(StoreManager.COINS_ITEM_ID).ToString());
		SydaTec.NAZARASDK.Analytics.TDLogEvent("Leaderboard", eventParams);
		SydaTec.NAZARASDK.Analytics.FlurryLogEvent("Leaderboard", eventParams);
	}

	/// <summary>
	/// Format 1 gives "Ends dd/MM/yyyy  HHmmhrs". Any other number puts the time first, as "HHmmhrs
	/// dd/MM/yyyy". HHmm is 24-hour with no separator, so midnight prints as "0000hrs". The
	/// parameter name notwithstanding, callers pass times already shifted 5h30m ahead of UTC.
	/// </summary>
	public string getEndTime(DateTime endTimeUTC, int formatNumber)
	{
		if (formatNumber == 1)
		{
			return "Ends " + endTimeUTC.ToString("dd/MM/yyyy") + "  " + endTimeUTC.ToString("HHmm") + "hrs";
		}
		return endTimeUTC.ToString("HHmm") + "hrs   " + endTimeUTC.ToString("dd/MM/yyyy");
	}

	/// <summary>
	/// Counts down from the current UTC time: an end time ten minutes ahead gives 600 seconds. Like
	/// the float overload, a past end time hides the timer.
	/// </summary>
	public void loadTimerData(DateTime endTimeUTC)
	{
		float secondsLeft = (float)(endTimeUTC - DateTime.UtcNow).TotalSeconds;
		if (secondsLeft < 0f)
		{
			Debug.LogWarning("Incorrect end time");
			timerGO.SetActive(false);
			return;
		}
		timerObject.duration = secondsLeft;
		timerObject.Set();
		timerObject.startTimer();
		timerGO.SetActive(true);
	}

	public void closeChallengerMode_UI()
	{
		MainMenu.instance.closeChallengerMode_UI();
	}

	public void showListOfPrizes()
	{
	}

	/// <summary>
	/// When the main menu exists, the energy animation starts first and playToWin follows one
	/// second later through Invoke. OnDisable cancels that call if the screen closes sooner.
	/// </summary>
	public void playToWinProxy()
	{
		if (MainMenu.instance != null)
		{
			MainMenu.instance.playMinusOneEnergyAnimation_Reward();
			Invoke("playToWin", 1f);
		}
		else
		{
			playToWin();
		}
	}

	/// <summary>
	/// Checks are ordered: offline shows the no-connection popup, an unauthenticated user gets the
	/// login dialog and one-second polling, and only a signed-in online user sees the time-left
	/// popup.
	/// </summary>
	public void playToWin()
	{
		if (!SydaTec.NAZARASDK.Util.isOnline())
		{
			showPopup(true);
		}
		else if (!Social.localUser.authenticated)
		{
			SocialFeatures.showLoginDialogBox();
			InvokeRepeating("continousCheckForLogin", 1f, 1f);
		}
		else
		{
			showTimeLeftPopup();
		}
	}

	/// <summary>
	/// A null gift JSON for a tournament shows "Tournament Over" in its row. Otherwise its validto
	/// is shifted as in updateRewardTitle and printed in format 2. The main menu's screen state is
	/// updated before the popup is activated.
	/// </summary>
	private void showTimeLeftPopup()
	{
		if (RewardsManager.instance.jsonObject_LeaderboardGift_Daily != null)
		{
			timeLeftDaily.text = getEndTime(DateTimeOffset.Parse(RewardsManager.instance.jsonObject_LeaderboardGift_Daily["data"][0]["validto"].ToString()).UtcDateTime.AddHours(5.0).AddMinutes(30.0), 2);
		}
		else
		{
			timeLeftDaily.text = "Tournament Over";
		}
		if (RewardsManager.instance.jsonObject_LeaderboardGift_Weekly != null)
		{
			timeLeftWeekly.text = getEndTime(DateTimeOffset.Parse(RewardsManager.instance.jsonObject_LeaderboardGift_Weekly["data"][0]["validto"].ToString()).UtcDateTime.AddHours(5.0).AddMinutes(30.0), 2);
		}
		else
		{
			timeLeftWeekly.text = "Tournament Over";
		}
		if (RewardsManager.instance.jsonObject_LeaderboardGift_Custom != null)
		{
			timeLeftAllTime.text = getEndTime(DateTimeOffset.Parse(RewardsManager.instance.jsonObject_LeaderboardGift_Custom["data"][0]["validto"].ToString()).UtcDateTime.AddHours(5.0).AddMinutes(30.0), 2);
		}
		else
		{
			timeLeftAllTime.text = "Tournament Over";
		}
		if (MainMenu.instance != null)
		{
			MainMenu.instance.currentGameScreen = MainMenu.PossibleMainMenuGameScreen.TIME_LEFT_POPUP;
		}
		timeLeftPopup.SetActive(true);
	}

	/// <summary>
	/// Restores the main menu's screen state to the challenger screen, mirroring showTimeLeftPopup.
	/// </summary>
	public void closeTimeLeftPopup()
	{
		timeLeftPopup.SetActive(false);
		if (MainMenu.instance != null)
		{
			MainMenu.instance.currentGameScreen = MainMenu.PossibleMainMenuGameScreen.CHALLENGER_MODE_SCREEN;
		}
	}

	public void onClickPlayFromTimeLeft()
	{
		MainMenu.instance.loadTournamentLevel();
	}

	/// <summary>
	/// Runs every second after the login dialog opens. CancelInvoke stops every Invoke on this
	/// component, including this polling, before the tournament level loads, so it loads once.
	/// </summary>
	private void continousCheckForLogin()
	{
		if (Social.localUser.authenticated)
		{
			CancelInvoke();
			MainMenu.instance.loadTournamentLevel();
		}
	}

	public void showPopup(bool status)
	{
		popupPanel.SetActive(status);
	}

	public void onClickOkay()
	{
		showPopup(false);
	}
}
