/// <summary>
/// Whether a GreedyGame sponsored campaign is running. No campaign is loaded here, so the
/// sponsored units stay hidden.
/// </summary>
public static class GreedyCampaignLoader
{
    public static bool greedyCampaignAvailable = false;
}
