/*
 * Shows ads between overs, only in Champions Trophy games. Start loads how many overs to wait and
 * a repeating ad sequence from the game config, or uses built-in defaults when the SDK is not
 * initialised. registerEndOfOver then takes the next sequence entry: 1 asks for a video and 0 for
 * an interstitial. A missing video falls back to an interstitial.
 */
using System.Collections.Generic;
using LitJson;
using SydaTec;
using UnityEngine;

public class AdController : MonoBehaviour
{
	public static AdController instance;

	public List<int> adSequence = new List<int>();

	public int endOfOverCounter;

	private int overIntervalForInterstitialCT = 2;

	public bool isInterstitalClosed;

	private int currentAdNumber;

	private int maxAdNumber;

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		if (NSDK.isNsdkInit)
		{
			JsonData jsonData = JsonMapper.ToObject(SydaTec.NAZARASDK.AppConfig.getGameConfigString());
			overIntervalForInterstitialCT = int.Parse(jsonData["overIntervalForInterstitialCT"].ToString());
			Debug.LogWarning("Taking value from game config - " + overIntervalForInterstitialCT);
			int count = jsonData["ads_sequence"].Count;
			for (int i = 0; i < count; i++)
			{
				adSequence.Add(int.Parse(jsonData["ads_sequence"][i]["value"].ToString()));
				Debug.LogWarning("Value " + i + " - " + adSequence[i]);
			}
			Debug.Log("Taking value from game config - " + overIntervalForInterstitialCT);
		}
		else
		{
			Debug.Log("Taking default value");
			overIntervalForInterstitialCT = 1;
			this.adSequence = new List<int>();
			this.adSequence.Add(1);
			this.adSequence.Add(0);
			this.adSequence.Add(1);
			this.adSequence.Add(1);
			this.adSequence.Add(0);
		}
		this.maxAdNumber = this.adSequence.Count;
	}

	private void Update()
	{
		if (this.isInterstitalClosed)
		{
			this.isInterstitalClosed = false;
			Time.timeScale = 1f;
		}
	}

	public void registerEndOfOver()
	{
		if (SuperGameManager.instance.currentGame != SuperGameManager.GameModes.CHAMPIONS_TROPHY)
		{
			return;
		}
		this.endOfOverCounter++;
		// The counter resets only when an ad actually shows. Until then, every later over tries
		// again and uses the next sequence entry.
		if (this.endOfOverCounter >= this.overIntervalForInterstitialCT)
		{
			if (this.adSequence[this.currentAdNumber] == 1)
			{
				this.checkAndShowVideoAd();
			}
			else
			{
				this.checkAndShowInterstitalAd();
			}
			// The sequence advances even if no ad was ready. With the defaults, the sixth call
			// wraps back to the first entry, a video.
			this.currentAdNumber++;
			if (this.currentAdNumber >= this.maxAdNumber)
			{
				this.currentAdNumber = 0;
			}
		}
	}

	private void checkAndShowVideoAd()
	{
		if (NSDK.instance.isVideoAvailable())
		{
			this.endOfOverCounter = 0;
			NSDK.instance.ShowVideo();
		}
		else
		{
			this.checkAndShowInterstitalAd();
		}
	}

	private void checkAndShowInterstitalAd()
	{
		if (NSDK.instance.IsReady())
		{
			this.endOfOverCounter = 0;
			this.isInterstitalClosed = false;
			// Pauses the game during the interstitial; Update restores timeScale once
			// isInterstitalClosed is set.
			Time.timeScale = 0f;
			NSDK.instance.ShowInterstitial();
		}
	}
}
