/*
 * One row of the leaderboard list, holding the strings for all three boards and showing whichever
 * board it is told to. The leaderboard populator fills the per-board arrays; updateUserDetails
 * then shows this row's own entry, and showPlayerDetails shows the local player's entry instead.
 * Both methods look the name up in SocialFeatures.allUsersInLeaderboardDict and finish in
 * showAsPlayer, which sets the background, the text colours and, for the player, the name "YOU". A
 * name that is not in the dictionary yet shows as "XXX", and a lookup is retried every second
 * until the key appears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LeaderboardEntry_UI : MonoBehaviour
{
	public ChallengerMode_UI challengerModeUI;
	public Text rankText;
	public Text userNameText;
	public Text scoreText;
	public Image profilePicture;
	public Image bg;

	public Sprite othersSprite;
	public Sprite userSprite;

	private int currentLeaderboard;

	// The user id whose name lookup failed last; the retry looks it up again.
	private string retryUserId;

	/// <summary>
	/// A null user id for a board means that board has not been filled into this row, so both
	/// update methods leave the previous text unchanged.
	/// </summary>
	[Tooltip("0-AllTime, 1-Weekly, 2-Daily")]
	public string[] rankString = new string[3];
	public string[] scoreString = new string[3];
	public string[] userIdString = new string[3];

	[Header("PlayerScore")]
	public string[] rankString_Player = new string[3];
	public string[] scoreString_Player = new string[3];
	public string[] userIdString_Player = new string[3];

    public string facebookId = string.Empty;


	public void updateUserDetails(int leaderboardNumber)
	{
		currentLeaderboard = leaderboardNumber;

		if(userIdString[leaderboardNumber] != null)
		{
			rankText.text = rankString[leaderboardNumber];
			scoreText.text = scoreString[leaderboardNumber];
			userNameText.text = getUsernameFromDictionary(userIdString[leaderboardNumber]);

			// When this row holds the player's own score, showAsPlayer overwrites the name just
			// looked up with "YOU", so the name assignment has to come first.
			if(userIdString[leaderboardNumber].Equals(userIdString_Player[leaderboardNumber]))
			{
				showAsPlayer(true);
			}
			else
			{
				showAsPlayer(false);
			}
		}
	}

	public void showPlayerDetails(int leaderboardNumber)
	{
		currentLeaderboard = leaderboardNumber;

		if(userIdString_Player[leaderboardNumber] != null)
		{
			rankText.text = rankString_Player[leaderboardNumber];
			scoreText.text = scoreString_Player[leaderboardNumber];
			userNameText.text = getUsernameFromDictionary(userIdString_Player[leaderboardNumber]);

			showAsPlayer(true);
		}
	}

	void showAsPlayer(bool isPlayerEntry)
	{
		if(isPlayerEntry)
		{
			bg.sprite = userSprite;
			rankText.color = Color.black;
			userNameText.text = "YOU";
			userNameText.color = Color.black;
			scoreText.color = Color.black;
		}
		else
		{
			bg.sprite = othersSprite;
			rankText.color = Color.white;
			userNameText.color = Color.white;
			scoreText.color = Color.white;
		}
	}

	/// <summary>
	/// If Key is not available, returns "XXX" as User's Name for currentLeaderboard. Keep retrying after 1 sec to fetch the name after that
	/// </summary>
	/// <param name="userId"></param>
	public string getUsernameFromDictionary(string userId)
	{
		string result = string.Empty;
		
		try {
			result = SocialFeatures.allUsersInLeaderboardDict[userId].userName;
			// CancelInvoke with no arguments stops every pending Invoke on this component, so a
			// successful lookup also stops an earlier scheduled retry.
			CancelInvoke();
		} catch(KeyNotFoundException){
			retryUserId = userId;
			// The repeater calls this method again, and each new miss schedules another retry one
			// second later.
			Invoke("getUsernameFromDictionaryRepeater", 1.0f);
			return "XXX";
		}
		
		return result;
	}

	private void getUsernameFromDictionaryRepeater()
	{
		// The retry reads the id whose lookup failed. Its result replaces only the placeholder, so
		// the player's own row keeps "YOU".
		string result = getUsernameFromDictionary(retryUserId);
		if(userNameText.text == "XXX")
			userNameText.text = result;
	}

    void Start()
    {
        // The picture is requested only once, in Start, and only when an id was set before then.
        if(facebookId != string.Empty)
        {
            StartCoroutine(getFBPicture());
        }
    }

	IEnumerator getFBPicture()
    {
        WWW www = new WWW("http://graph.facebook.com/" + facebookId + "/picture?type=square");
		yield return www;

		// The sprite is always cut as a 44 by 44 rectangle from the loaded texture.
		Texture2D tempPic = new Texture2D(44, 44);
		www.LoadImageIntoTexture(tempPic);
		profilePicture.sprite = Sprite.Create(tempPic, new Rect(0, 0, 44, 44), new Vector2(22, 22));
    }
}
