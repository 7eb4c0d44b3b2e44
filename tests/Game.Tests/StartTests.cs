/*
 * Plays level one end to end through the game's entry points, then resets the engine on the same
 * save folder and restarts to check that stars, the unlocked next level and coins reload
 * unchanged.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    // The start: loader, permission popup, menu, level 1, the innings, the payout, home; the next start loads them.
    [Fact]
    public void levelOneIsPlayedPaidAndLoadedAgain()
    {
        TestWorld.reset();
        // Kept so the second start, after the engine reset, reads the same save folder.
        string folder = Application.persistentDataPath;
        // A fixed seed makes the innings, and so the stars earned, repeatable.
        Random.InitState(4);
        Program.registerScenes();

        Assert.True(Program.startGame() && Program.openLevel(1) && Program.startLevel());
        Assert.Equal(4, StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID));
        MatchDirector.play(null);
        Assert.True(Program.goHome());
        int stars = PlayerManager.instance.gameLevel[0].starsAchieved;
        int coins = StoreManager.GetBalance(StoreManager.COINS_ITEM_ID);
        Assert.InRange(stars, 1, 3);
        LevelCompletionResouceStruct payout = PlayerManager.instance.levelCompResourceDict[1];
        // Stars index the payout tiers; for example, 2 stars expects exactly tokens_2_Star coins.
        Assert.Equal(new[] { payout.tokens_1_Star, payout.tokens_2_Star, payout.tokens_3_Star }[stars - 1], coins);
        Assert.Empty(EngineHost.errors);

        EngineHost.reset();
        Application.persistentDataPath = folder;
        ScreenPrinter.lines.Clear();
        Assert.True(Program.startGame());
        // The restarted game must not show the permission popup again.
        Assert.DoesNotContain("Permission popup: OK", ScreenPrinter.lines);
        Assert.Equal(stars, PlayerManager.instance.gameLevel[0].starsAchieved);
        Assert.True(PlayerManager.instance.gameLevel[1].isUnlocked);
        Assert.Equal(coins, StoreManager.GetBalance(StoreManager.COINS_ITEM_ID));
    }
}
