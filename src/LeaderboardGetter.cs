using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

/// <summary>
/// Fills the pooled leaderboard rows from the SocialFeatures data. When no data is available it
/// shows the unavailable section with an offline, loading or log-in message.
/// </summary>
public class LeaderboardGetter : MonoBehaviour
{
	/// <summary>
	/// MONTHLY stands for leaderboard 0, the all-time board.
	/// </summary>
	public enum CurrentLeaderboard{DAILY, WEEKLY, MONTHLY}

	public GameObject leaderboardBody;
	public GameObject leaderbaordUnavailableSection;
	public Text leaderboardUnavailableMsg;
	public GameObject leaderboardUnavailableMsg_Extra;
	public GameObject leaderboardUnavailable_Offline;
	public Image loadingAnimation;
	public List<LeaderboardEntry_UI> leaderboardEntry;

	private int rowsAvailableInLeaderboard;

	public RectTransform contentHolder;
	private bool noLeaderboardsShown;

	public CurrentLeaderboard currentLeaderboardSelected;

	Tweener spinTweener;

	void Start()
	{
		// The spinner turns one full circle per second and repeats forever. It is paused on
		// disable and restarted only for the "Loading" message.
		spinTweener = loadingAnimation.rectTransform.DORotate(new Vector3(0f, 0f, -360f), 1.0f, RotateMode.FastBeyond360).
										 SetEase(Ease.Linear).
										 SetLoops(-1, LoopType.Incremental);
		
		loadAllLeaderboardData();
	}

	/// <summary>
	/// OnEnable of the Leaderboard, loads all data
	/// </summary>
	public void OnEnable()
	{
		registerListeners();

        // The last row is reserved for the player's own rank when the player is outside the listed
        // scores.
        rowsAvailableInLeaderboard = leaderboardEntry.Count;
        noLeaderboardsShown = false;
		initializeAllData();

        // The weekly board is tried first. If it has no data, Update and
        // showDailyLeaderboardIfNothing fall back to the other boards.
        showLeaderboard(1);
		InvokeRepeating("showDailyLeaderboardIfNothing", 1.0f, 1.0f);  //IF we do not have any monthly/weekly leaderboard data, we show the UI for daily leaderboard data
	}

	void Update()
	{
		// While the unavailable section is up, this polls every frame and switches to the first
		// board that has loaded with scores, in the order daily, all-time, weekly.
		if(noLeaderboardsShown)
        {
			if(SocialFeatures.gotLeaderboard_Daily && SocialFeatures.dailyData.ApproximateCount > 0)
			{
				showLeaderboard(2);
			}
			else if(SocialFeatures.gotLeaderboard_AllTime && SocialFeatures.allTimeData.ApproximateCount > 0)
			{
				showLeaderboard(0);
			}
			else if(SocialFeatures.gotLeaderboard_Weekly && SocialFeatures.weeklyData.ApproximateCount > 0)
			{
				showLeaderboard(1);
			}
        }
	}

	/// <summary>
	/// Registers for the listeners to get the async events once the Leaderboard data is loaded.
	/// </summary>
	void registerListeners()
	{
		SocialFeatures.onLeaderboardDataLoad_AllTime += SocialFeatures_onLeaderboardDataLoad_AllTime;
		SocialFeatures.onLeaderboardDataLoad_Weekly += SocialFeatures_onLeaderboardDataLoad_Weekly;
		SocialFeatures.onLeaderboardDataLoad_Daily += SocialFeatures_onLeaderboardDataLoad_Daily;
		// Handlers are added on every enable and removed on disable, so each enable must be
		// matched by a disable to avoid duplicate calls.
		SocialFeatures.onUsernameLoad += SocialFeatures_onUsernameLoad;
	}

	/// <summary>
	/// UNregisters from the listeners.
	/// </summary>
	void unregisterListeners()
	{
		SocialFeatures.onLeaderboardDataLoad_AllTime -= SocialFeatures_onLeaderboardDataLoad_AllTime;
		SocialFeatures.onLeaderboardDataLoad_Weekly -= SocialFeatures_onLeaderboardDataLoad_Weekly;
		SocialFeatures.onLeaderboardDataLoad_Daily -= SocialFeatures_onLeaderboardDataLoad_Daily;
		SocialFeatures.onUsernameLoad -= SocialFeatures_onUsernameLoad;
	}

	/// <summary>
	/// When the daily data is loaded, it is reflected in the UI
	/// </summary>
	private void SocialFeatures_onLeaderboardDataLoad_Daily()
	{
		populateLeaderboard_Daily();
	}

	/// <summary>
	/// When the weekly data is loaded, it is reflected in the UI
	/// </summary>
	private void SocialFeatures_onLeaderboardDataLoad_Weekly()
	{
		populateLeaderboard_Weekly();
	}

	/// <summary>
	/// When the all time data is loaded, it is reflected in the UI
	/// </summary>
	private void SocialFeatures_onLeaderboardDataLoad_AllTime()
	{
		populateLeaderboard_AllTime();
	}

	/// <summary>
	/// If username is downloaded after the text is set, we need to reload the text. This function gets triggered if username is downloaded
	/// </summary>
	private void SocialFeatures_onUsernameLoad()
	{
		// Redraws the selected board so that rows showing "XXX" get the loaded names.
		if(currentLeaderboardSelected == CurrentLeaderboard.MONTHLY)
		{
			showLeaderboard(0);
		}
		else if(currentLeaderboardSelected == CurrentLeaderboard.WEEKLY)
		{
			showLeaderboard(1);
		}
		else
		{
			showLeaderboard(2);
		}
	}

    void OnDisable()
    {
        unregisterListeners();
        // This also stops the one-second fallback check started in OnEnable.
        CancelInvoke();
		if(spinTweener.IsPlaying())
		{
			spinTweener.Pause();
		}
    }

	/// <summary>
	/// Shows the daily leaderboard if we have nothing in monthly/weekly data
	/// </summary>
	void showDailyLeaderboardIfNothing()
	{
		// Once the daily board is shown, the repeating check stops itself.
		if(leaderbaordUnavailableSection.gameObject.activeSelf && SocialFeatures.gotLeaderboard_Daily)
		{
			showLeaderboard(2);
			CancelInvoke();
		}
	}

	/// <summary>
	/// Starts a coroutine that downloads the leaderboard data
	/// </summary>
	public void initializeAllData()
	{
		Debug.Log(this.GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);

		StartCoroutine(checkAndUpdateLeaderboards());
	}

	/// <summary>
	/// This will wait for 1 second and then will try and fetch leaderboard data only if player has been authenticated
	/// </summary>
	IEnumerator checkAndUpdateLeaderboards()
	{
		Debug.Log(this.GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);

		// The one-second wait gives authentication time to finish before the data is requested.
		yield return new WaitForSeconds(1);

		if(SocialFeatures.isUserAuthenticated()) 	//If user is logged in
		{
			SocialFeatures.loadLeaderboardData_Daily();
			SocialFeatures.loadLeaderboardData_Weekly();
			SocialFeatures.loadLeaderboardData_AllTime();
		}
		else 										//If user is not logged in, show the default leaderboard UI
		{
			checkAndShowOfflineNotification();
		}
	}

	/// <summary>
	/// Loads the leaderboard for all time, one week and daily
	/// </summary>
	public void loadAllLeaderboardData()
	{
		Debug.Log(this.GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);

		if(SocialFeatures.isUserAuthenticated())
		{
			SocialFeatures.loadLeaderboardData_AllTime();
			SocialFeatures.loadLeaderboardData_Weekly();
			SocialFeatures.loadLeaderboardData_Daily();
		}
	}

	/// <summary>
	/// Given a leaderboard number, wil switch to that leaderboard. 0 - AllTime. 1 - weekly. 2 - daily
	/// </summary>
	/// <param name="leaderboardNumber"></param>
	public void showLeaderboard(int leaderboardNumber)
	{
		Debug.Log(this.GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);

		if(leaderboardNumber == 0)
		{
			currentLeaderboardSelected = CurrentLeaderboard.MONTHLY;

			// A null data set shows the unavailable section. A non-null set with a count of zero
			// changes nothing, so the previous view stays.
			if(SocialFeatures.allTimeData != null)
			{
				if(SocialFeatures.allTimeData.ApproximateCount > 0)
				{
					noLeaderboardsShown = false;
					populateLeaderboard_AllTime();
					Debug.LogWarning("All Time, Approx Count - "+ SocialFeatures.allTimeData.ApproximateCount + " Scores Array Length - " +SocialFeatures.allTimeData.Scores.Length);
					leaderboardBody.SetActive(true);
					leaderbaordUnavailableSection.gameObject.SetActive(false);
				}
			}
			else
			{
				checkAndShowOfflineNotification();
			}
		}
		else if(leaderboardNumber == 1)
		{
			currentLeaderboardSelected = CurrentLeaderboard.WEEKLY;

			if(SocialFeatures.weeklyData != null)
			{
				if(SocialFeatures.weeklyData.ApproximateCount > 0)
				{
					noLeaderboardsShown = false;
					populateLeaderboard_Weekly();
					Debug.LogWarning("Weekly, Approx Count - "+ SocialFeatures.weeklyData.ApproximateCount + " Scores Array Length - " +SocialFeatures.weeklyData.Scores.Length);
					leaderboardBody.SetActive(true);
					leaderbaordUnavailableSection.gameObject.SetActive(false);
				}
			}
			else
			{
				checkAndShowOfflineNotification();
			}
		}
		else
		{
			currentLeaderboardSelected = CurrentLeaderboard.DAILY;

			if(SocialFeatures.dailyData != null)
			{
				if(SocialFeatures.dailyData.ApproximateCount > 0)
				{
					noLeaderboardsShown = false;
					populateLeaderboard_Daily();
					Debug.LogWarning("Daily, Approx Count - "+ SocialFeatures.dailyData.ApproximateCount + " Scores Array Length - " +SocialFeatures.dailyData.Scores.Length);
					leaderboardBody.SetActive(true);
					leaderbaordUnavailableSection.gameObject.SetActive(false);
				}
			}
			else
			{
				checkAndShowOfflineNotification();
			}
		}

		// Rows past the number of returned scores are hidden, so the list shrinks when a board has
		// fewer scores than there are rows.
		if(leaderboardBody.activeSelf)
		{
			resetContentHolderPosition();

			for(int i = 0; i < leaderboardEntry.Count; i++)
			{
				if(leaderboardNumber == 0)
				{
					if(i < SocialFeatures.allTimeData.Scores.Length)
					{
						leaderboardEntry[i].updateUserDetails(0);
						leaderboardEntry[i].gameObject.SetActive(true);
					}
					else
					{
						leaderboardEntry[i].gameObject.SetActive(false);
					}
				}
				else if(leaderboardNumber == 1)
				{
					if(i < SocialFeatures.weeklyData.Scores.Length)
					{
						leaderboardEntry[i].updateUserDetails(1);
						leaderboardEntry[i].gameObject.SetActive(true);
					}
					else
					{
						leaderboardEntry[i].gameObject.SetActive(false);
					}
				}
				else
				{
					if(i < SocialFeatures.dailyData.Scores.Length)
					{
						leaderboardEntry[i].updateUserDetails(2);
						leaderboardEntry[i].gameObject.SetActive(true);
					}
					else
					{
						leaderboardEntry[i].gameObject.SetActive(false);
					}
				}
			}
		}

		// Only a shown board is read here: with no board loaded the unavailable section is up
		// instead. Example: with 10 scores and the player ranked 25, the last row shows the
		// player's rank 25 instead of the tenth entry.
		if(!leaderboardBody.activeSelf) return;
		if(leaderboardNumber == 0)
		{
			if(SocialFeatures.allTimeData.PlayerScore.rank > SocialFeatures.allTimeData.Scores.Length)
			{
				leaderboardEntry[rowsAvailableInLeaderboard - 1].showPlayerDetails(0);
				leaderboardEntry[rowsAvailableInLeaderboard - 1].gameObject.SetActive(true);
			}
		}
		else if(leaderboardNumber == 1)
		{
			if(SocialFeatures.weeklyData.PlayerScore.rank > SocialFeatures.weeklyData.Scores.Length)
			{
				leaderboardEntry[rowsAvailableInLeaderboard - 1].showPlayerDetails(1);
				leaderboardEntry[rowsAvailableInLeaderboard - 1].gameObject.SetActive(true);
			}
		}
		else
		{
			if(SocialFeatures.dailyData.PlayerScore.rank > SocialFeatures.dailyData.Scores.Length)
			{
				leaderboardEntry[rowsAvailableInLeaderboard - 1].showPlayerDetails(2);
				leaderboardEntry[rowsAvailableInLeaderboard - 1].gameObject.SetActive(true);
			}
		}
	}

	public void resetContentHolderPosition()
	{
		contentHolder.anchoredPosition = new Vector2(0f, 0f);
	}

	/// <summary>
	/// When we do not have leaderboard data, we show the no data UI and hide the actual leaderboard
	/// </summary>
	private void checkAndShowOfflineNotification()
	{
		leaderboardBody.SetActive(false);
		leaderbaordUnavailableSection.gameObject.SetActive(true);
		noLeaderboardsShown = true;

        // Offline takes priority over the log-in state. Only the online case sets the message
        // text.
        if(!SydaTec.NAZARASDK.Util.isOnline())
        {
            leaderboardUnavailable_Offline.SetActive(true);
            leaderboardUnavailableMsg.gameObject.SetActive(false);
        }
        else
        {
            leaderboardUnavailable_Offline.SetActive(false);
            leaderboardUnavailableMsg.gameObject.SetActive(true);

            if (SocialFeatures.isUserLoggedInPlayGameServices)
            {
                leaderboardUnavailableMsg.text = "Loading";
                leaderboardUnavailableMsg_Extra.SetActive(true);
                spinTweener.Restart(true);
            }
            else
            {
                leaderboardUnavailableMsg.text = "Log in to access leaderboards";
                leaderboardUnavailableMsg_Extra.SetActive(false);
            }
        }
	}

	/// <summary>
	/// Populate the leaderboard for AllTime Data
	/// </summary>
	public void populateLeaderboard_AllTime()
	{
		Debug.Log(this.GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);

		populateLeaderboard_Generic(0, SocialFeatures.allTimeData);
	}

	/// <summary>
	/// Populate the leaderboard for Weekly Data
	/// </summary>
	public void populateLeaderboard_Weekly()
	{
		Debug.Log(this.GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);

		populateLeaderboard_Generic(1, SocialFeatures.weeklyData);
	}

	/// <summary>
	/// Populate the leaderboard for Daily Data
	/// </summary>
	public void populateLeaderboard_Daily()
	{
		Debug.Log(this.GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);

		populateLeaderboard_Generic(2, SocialFeatures.dailyData);
	}

	/// <summary>
	/// Given the leaderboard number and leaderboardScoreData, populates the UI accordingly
	/// </summary>
	/// <param name="leaderboardNumber"></param>
	/// <param name="leaderboardScoreData"></param>
	public void populateLeaderboard_Generic(int leaderboardNumber, GooglePlayGames.BasicApi.LeaderboardScoreData leaderboardScoreData)
	{
		Debug.Log(this.GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);

		// Needs at least as many rows as scores. Every filled row also stores the player's score,
		// so any row can recognise itself as the player.
		IScore[] scores = leaderboardScoreData.Scores;
		IScore playerScore = leaderboardScoreData.PlayerScore;

		for(int i = 0; i < scores.Length; i++)
		{
			leaderboardEntry[i].rankString[leaderboardNumber] = scores[i].rank.ToString();
			leaderboardEntry[i].scoreString[leaderboardNumber] = scores[i].formattedValue;
			leaderboardEntry[i].userIdString[leaderboardNumber] = scores[i].userID;

			leaderboardEntry[i].rankString_Player[leaderboardNumber] = playerScore.rank.ToString();
			leaderboardEntry[i].scoreString_Player[leaderboardNumber] = playerScore.formattedValue;
			leaderboardEntry[i].userIdString_Player[leaderboardNumber] = playerScore.userID;
		}

		Debug.LogWarning("My id - " + Social.localUser.id);

		// The last row always gets the player's score, even when fewer scores were returned than
		// there are rows.
		leaderboardEntry[rowsAvailableInLeaderboard - 1].rankString_Player[leaderboardNumber] = playerScore.rank.ToString();
		leaderboardEntry[rowsAvailableInLeaderboard - 1].scoreString_Player[leaderboardNumber] = playerScore.formattedValue;
		leaderboardEntry[rowsAvailableInLeaderboard - 1].userIdString_Player[leaderboardNumber] = playerScore.userID;
	}
}
