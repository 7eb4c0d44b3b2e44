/*
 * Plain serializable record for one campaign: ids and names, descriptive text, image and gift
 * references, push message text, ticket and winner counts, a timer, validity bounds, terms and a
 * remaining period; it holds no logic.
 */
using UnityEngine;

[System.Serializable]
public class CampaignData {
	public int campaignid;
	public string campaignname;
	public string campaigncode;
	public string description;
	public string campaigntype;
	public string frequency;
	public int gameid;
	public string image;
	public string giftimage;
	public string giftdetails;
	public string gameversion;
	public string pushmsgtitle;
	public string pushmessage;
	public int noofticket;
	public int peruserticket;
	public int noofwinners;
	public int timer;
	public string formurl;
	/// <summary>
	/// Validity bounds are stored as strings; nothing in this class parses or compares them.
	/// </summary>
	public string validfrom;
	public string validto;
	public string status;
	public string tandc;
	public string gamename;
	public string leaderboardtype;
	public int remainingPeriod;


}
