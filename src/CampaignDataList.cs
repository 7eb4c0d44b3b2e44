/*
 * Wraps a response status code, success flag and message around an array of CampaignData records.
 */
using UnityEngine;

[System.Serializable]
public class CampaignDataList{
	public int Status;
	public bool Success;
	public string Message;
	public CampaignData[] data;
}
