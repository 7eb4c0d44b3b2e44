/*
 * Tests drive the main menu's level map in the running game. openMap starts the game, writes stars
 * into the first levels, saves them, opens the map and runs frames. Helpers find a level marker by
 * its number and read its three star images as '*', '.' or '?'. The tests check locks, the
 * current-level marker and its page, the details popup, spending energy, the out-of-energy
 * countdown and star totals. Each test ends by asserting that no engine error was logged.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Issue 5 jobs 1-4 in the "MainMenu" scene: the level map, a level's details, starting it, and the
// out-of-energy popup; then the rules they rest on.
public class MenuMapTests
{
    // The menu with stars won on the first levels (saved as a game over saves them), the map open.
    static LevelManager_UI openMap(params int[] stars)
    {
        TestWorld.startGame();
        // stars[i] goes to gameLevel[i], so level number i + 1 gets that many stars.
        for (int i = 0; i < stars.Length; i++) PlayerManager.instance.gameLevel[i].starsAchieved = stars[i];
        PlayerManager.instance.saveProgress();
        MainMenu.instance.openLevelMap_UI();
        // Fifteen frames let the map finish opening and paging before the checks read it.
        Host.step(15);
        return Program.find<LevelManager_UI>();
    }

    /// <summary>
    /// Markers are named by their 1-based level number, as text.
    /// </summary>
    static LevelObjectUI marker(int levelNumber) { return Program.find<LevelObjectUI>(levelNumber.ToString()); }

    static string starsShown(LevelObjectUI level)
    {
        string shown = "";
        // '?' shows any star sprite that is neither the success nor the fail image.
        foreach (Image star in level.starHolder) shown += star.sprite == level.successImage ? "*" : star.sprite == level.failImage ? "." : "?";
        return shown;
    }

    [Fact]
    public void levelMapShowsLocksStarsAndTheCurrentLevel()
    {
        // The star total is 1+2+3+1+2+3+1+2 = 15. Level 9 is the first level without stars, so it
        // becomes the current level, and level 10 stays locked.
        LevelManager_UI map = openMap(1, 2, 3, 1, 2, 3, 1, 2);

        Assert.Equal("15", map.starsAchievedText.text);
        Assert.Equal("**.", starsShown(marker(2)));
        Assert.Equal("***", starsShown(marker(3)));
        Assert.Same(marker(4).unlockImage, marker(4).lockUnlockIcon.sprite);
        // Level 5's marker uses the special unlock image instead of the plain one.
        Assert.Same(marker(5).unlockSpecialImage, marker(5).lockUnlockIcon.sprite);
        LevelObjectUI current = marker(9);
        Assert.True(current.currentLevelIcon.activeSelf);
        Assert.False(current.lockUnlockIcon.gameObject.activeSelf);
        Assert.Equal("...", starsShown(current));
        Assert.Same(marker(10).lockImage, marker(10).lockUnlockIcon.sprite);
        Assert.Equal("...", starsShown(marker(10)));
        Assert.False(marker(10).currentLevelIcon.activeSelf);
        // Level 9 lies on page 1 (levels 8 to 16), so both arrows show and the year sprite is the
        // second one.
        Assert.Equal(1, map.horzScroll._currentPage);
        Assert.Same(map.iplYearsSprite[1], map.iplYearHolder.sprite);
        Assert.True(map.leftButton.activeSelf && map.rightButton.activeSelf);

        // The arrows page on; closed and opened again, the map goes back to the current level's page.
        map.horzScroll.NextScreen();
        map.horzScroll.NextScreen();
        // Two pages on, the year sprite follows the page to index 3.
        Assert.Same(map.iplYearsSprite[3], map.iplYearHolder.sprite);
        map.closeLevelMap_UI();
        Assert.False(map.gameObject.activeSelf);
        Assert.Equal(MainMenu.PossibleMainMenuGameScreen.MAIN_MENU, MainMenu.instance.currentGameScreen);
        MainMenu.instance.openLevelMap_UI();
        Host.step(15);
        Assert.Equal(1, map.horzScroll._currentPage);
        Assert.Same(map.iplYearsSprite[1], map.iplYearHolder.sprite);

        // The debug unlock shows every level open without opening it.
        map.unlockAllLevels();
        Assert.Same(marker(11).unlockImage, marker(11).lockUnlockIcon.sprite);
        // gameLevel[10] is level 11. The debug unlock only changes its icon and leaves the saved
        // lock in place.
        Assert.False(PlayerManager.instance.gameLevel[10].isUnlocked);
        Assert.Empty(EngineHost.errors);
    }

    [Fact]
    public void levelDetailsShowTheLevelOrTheLockedMessage()
    {
        // With stars on levels 1 and 2, level 3 is the current level, and its details open on the
        // next frame.
        LevelManager_UI map = openMap(2, 1);
        marker(3).startLevel();
        Host.step();

        MatchDetails_UI details = Program.find<MatchDetails_UI>();
        Assert.NotNull(details);
        Assert.Equal(MainMenu.PossibleMainMenuGameScreen.MATCH_DETAILS, MainMenu.instance.currentGameScreen);
        Assert.Equal("0.0 (2)", details.oversValue.text);
        Assert.Equal("20", details.targetValue.text);
        Assert.True(details.targetValue.gameObject.activeSelf);
        Assert.Equal("0/0", details.teamScoreValue.text);
        Assert.Equal("ROYAL CHALLENGERS BANGALORE", details.playerTeamName.text);
        Assert.Equal("KOLKATA KNIGHT RIDERS", details.opponentTeamName.text);
        Assert.Same(details.teamLogos[2], details.opponentTeamLogo.sprite);
        string[] rows = Array.ConvertAll(new[] { "1", "2", "3" }, row => Program.find<Objective_UI>(row).objectiveMsg.text);
        // The first objective row is left empty for this level.
        Assert.Equal(new[] { "", "HIT OVER 1 SIXES", "SCORE OVER 4 WITH OTHERS" }, rows);

        details.onClickClose();
        Assert.False(details.gameObject.activeSelf);
        // Closing the details returns to the level map screen, not the main menu.
        Assert.Equal(MainMenu.PossibleMainMenuGameScreen.LEVEL_MAP, MainMenu.instance.currentGameScreen);

        // A locked level shows the message rising from its marker for 1.5 s, then hides it.
        LevelObjectUI locked = marker(5);
        // The locked message takes its x from the marker's position.
        locked.GetComponent<RectTransform>().anchoredPosition = new Vector2(40, 100);
        locked.startLevel();
        Host.step();
        Assert.False(details.gameObject.activeSelf);
        Assert.True(map.lockedMsg.gameObject.activeSelf);
        Assert.Equal(40f, map.lockedMsg.anchoredPosition.x);
        Host.step(50);
        Assert.False(map.lockedMsg.gameObject.activeSelf);
        // After the 50 frames the message has ended 70 above the marker's y of 100, and it is
        // hidden.
        Assert.Equal(170f, map.lockedMsg.anchoredPosition.y);
        Assert.Empty(EngineHost.errors);
    }

    [Fact]
    public void startingALevelSpendsOneEnergyAndLoadsThatLevel()
    {
        // One star on level 1 makes level 2 current, and that level is started.
        openMap(3);
        marker(2).startLevel();
        Host.step();
        Program.find<MatchDetails_UI>().onClickStartMatch();

        // Starting the match spends one energy, from 5 to 4, and shows the minus-one marker.
        Assert.Equal(4, StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID));
        Assert.True(MainMenu.instance.minusOneEnergy_Career.activeSelf);
        Host.step(15);
        // Fifteen frames later the menu is still loaded, so the match scene only loads after a
        // delay, waited for here for up to 2 s.
        Assert.Equal(MenuScene.name, Host.scene);
        Assert.True(Host.until(() => Host.scene == "Arcade-V1", 2f));
        // The match plays gameLevel[currentLevel] (FullGameManager.setupGame).
        Assert.Equal(1, PlayerManager.instance.currentLevel);
        Assert.Equal(PlayerManager.GameModes.CAREER_MODE, PlayerManager.instance.currentGame);
        Assert.False(PlayerManager.instance.isGameTournament);
        Assert.Empty(EngineHost.errors);
    }

    // Five matches spent the energy; the details' start opens the popup over them instead.
    [Fact]
    public void startingALevelWithNoEnergyShowsTheOutOfEnergyPopup()
    {
        openMap();
        // Every life is spent before the start, so the details' start button cannot load a match.
        for (int i = 0; i < LivesManager.MAX_LIVES; i++) MainMenu.instance.lm.looseOneLife();
        marker(1).startLevel();
        Host.step();
        Program.find<MatchDetails_UI>().onClickStartMatch();
        Host.step();

        OutOfResource_UI popup = MainMenu.instance.outOfResource_UI;
        Assert.True(popup.gameObject.activeSelf);
        Assert.Equal(MainMenu.PossibleMainMenuGameScreen.OUT_OF_RESOURCE, MainMenu.instance.currentGameScreen);
        Assert.Equal("OUT OF ENERGY", popup.headerText.text);
        Assert.Matches(@"^You are out of Energy\.\nGet more in (30:00|29:59)$", popup.message.text);
        Assert.Same(popup.noEnergySprite, popup.icon.sprite);
        Assert.True(popup.watchVideoButton.gameObject.activeSelf);
        // The watch-video button is shown but cannot be pressed.
        Assert.False(popup.watchVideoButton.interactable);

        // Sixty frames are far less than one refill interval: the scene stays and no energy comes
        // back.
        Host.step(60);
        Assert.Equal(MenuScene.name, Host.scene);
        Assert.Equal(0, StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID));
        popup.closeOutOfResource();
        Assert.False(popup.gameObject.activeSelf);
        // Closing the popup returns to the details screen it covered.
        Assert.Equal(MainMenu.PossibleMainMenuGameScreen.MATCH_DETAILS, MainMenu.instance.currentGameScreen);
        Assert.Empty(EngineHost.errors);
    }

    // The current level is the first one without stars after one with stars; the map pages to it.
    [Theory]
    [InlineData(1, 0)]
    [InlineData(7, 0)]
    [InlineData(8, 1)]
    [InlineData(16, 1)]
    [InlineData(17, 2)]
    [InlineData(22, 2)]
    [InlineData(23, 3)]
    [InlineData(29, 3)]
    [InlineData(30, 4)]
    [InlineData(35, 4)]
    [InlineData(36, 5)]
    [InlineData(42, 5)]
    [InlineData(43, 6)]
    [InlineData(47, 6)]
    [InlineData(48, 7)]
    [InlineData(54, 7)]
    [InlineData(55, 8)]
    [InlineData(61, 8)]
    public void pageForTheCurrentLevel(int currentLevel, int page)
    {
        // One star on each level before currentLevel makes that level the current one. For
        // example, 8 gives seven starred levels and page 1.
        int[] stars = new int[currentLevel - 1];
        for (int i = 0; i < stars.Length; i++) stars[i] = 1;
        LevelManager_UI map = openMap(stars);

        Assert.Equal(page, map.horzScroll._currentPage);
        Assert.Same(map.iplYearsSprite[page], map.iplYearHolder.sprite);
        // The left arrow hides only on page 0, and the right arrow hides only on page 8, the last
        // page.
        Assert.Equal(page > 0, map.leftButton.activeSelf);
        Assert.Equal(page < 8, map.rightButton.activeSelf);
        // With no stars at all there is no starred level before level 1, so no current marker is
        // expected.
        if (currentLevel > 1) Assert.True(marker(currentLevel).currentLevelIcon.activeSelf);
        Assert.Empty(EngineHost.errors);
    }

    // Saved stars open the level after each starred one and add up on the map; a worse replay
    // keeps the best.
    [Fact]
    public void savedStarsUnlockTheNextLevelsAndAddUp()
    {
        openMap(3, 1, 2);
        // Every object is destroyed and the game is started again, so the map below is built only
        // from the saved progress.
        foreach (GameObject go in EngineHost.gameObjects.ToArray()) UnityEngine.Object.DestroyImmediate(go);
        Assert.True(Program.startGame());

        LevelMaker[] levels = PlayerManager.instance.gameLevel;
        // Three starred levels unlock levels 1 to 4: each starred level opens the next one.
        for (int i = 0; i < levels.Length; i++) Assert.Equal(i < 4, levels[i].isUnlocked);
        levels[0].resetObjectivesAchieved();
        levels[0].achievedObjectives[0] = true;
        // A replay of level 1 that meets one objective keeps its earlier three stars.
        levels[0].setStarsAchievedInLevel();
        levels[3].achievedObjectives[0] = levels[3].achievedObjectives[2] = true;
        // Two objectives on level 4 give it two stars and unlock level 5. The total becomes
        // 3+1+2+2 = 8.
        levels[3].setStarsAchievedInLevel();
        PlayerManager.instance.saveProgress();
        Assert.True(levels[4].isUnlocked);

        MainMenu.instance.openLevelMap_UI();
        Host.step(15);
        Assert.Equal("8", Program.find<LevelManager_UI>().starsAchievedText.text);
        Assert.Equal("***", starsShown(marker(1)));
        Assert.True(marker(5).currentLevelIcon.activeSelf);
        Assert.Same(marker(6).lockImage, marker(6).lockUnlockIcon.sprite);
        Assert.Empty(EngineHost.errors);
    }

    // While the popup is open it counts down each second to the next life, then closes itself.
    [Theory]
    [InlineData(0, "30:00")]
    [InlineData(61, "28:59")]
    [InlineData(1798, "00:02")]
    [InlineData(LivesManager.LIFE_REFILL_SECONDS, null)]
    public void outOfEnergyCountdown(int secondsSinceSpent, string shown)
    {
        // The setup matches the no-energy test: all lives are spent, then the start opens the
        // popup.
        openMap();
        for (int i = 0; i < LivesManager.MAX_LIVES; i++) MainMenu.instance.lm.looseOneLife();
        marker(1).startLevel();
        Host.step();
        Program.find<MatchDetails_UI>().onClickStartMatch();
        OutOfResource_UI popup = MainMenu.instance.outOfResource_UI;
        Assert.True(popup.gameObject.activeSelf);

        // Moving the refill clock back stands in for time passed. For example, 61 s leaves 1800 −
        // 61 = 1739 s, shown as 28:59.
        PlayerPrefs.SetInt("LivesRefillClock", PlayerPrefs.GetInt("LivesRefillClock") - secondsSinceSpent);
        // Thirty-one frames give the popup time for its once-a-second refresh.
        Host.step(31);
        if (shown == null)
        {
            Assert.False(popup.gameObject.activeSelf);
            Assert.Equal(MainMenu.PossibleMainMenuGameScreen.MATCH_DETAILS, MainMenu.instance.currentGameScreen);
            // A full interval brings back exactly one life, and the popup closes back to the
            // details screen.
            Assert.Equal(1, StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID));
        }
        else
        {
            // The real clock may tick one second on while the frames run.
            TimeSpan left = TimeSpan.ParseExact(popup.message.text.Substring(popup.message.text.Length - 5), @"mm\:ss", null);
            // The text may lag behind the expected value by up to two seconds, never run ahead of
            // it.
            Assert.InRange(TimeSpan.ParseExact(shown, @"mm\:ss", null) - left, TimeSpan.Zero, TimeSpan.FromSeconds(2));
        }
        Assert.Empty(EngineHost.errors);
    }
}
