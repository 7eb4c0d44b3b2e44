// The "MainMenu" scene: MainMenu and its screens (level map, match details with its objective rows,
// challenger screen with the leaderboards, out-of-resource popup, reward spin wheel). The screens and
// popups are saved inactive; the menu's buttons open them.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class MenuScene
{
    public const string name = "MainMenu";

    // The level map's pages: the last level on each, as LevelManager_UI.scrollToCorrectPage pages them.
    static readonly int[] pageLastLevel = { 7, 16, 22, 29, 35, 42, 47, 54, int.MaxValue };

    public static void register() { SceneManager.registerScene(name, build); }

    static void build()
    {
        // begin forgets the previous scene's instances, so each get below finds or makes this
        // scene's own; finish at the end wakes every object made here except those passed to hide,
        // so all hide calls must come before it.
        SceneKit.begin();
        MainMenu menu = SceneKit.get<MainMenu>();
        // Fetched only so these managers exist in the scene; the results are not used here.
        SceneKit.get<RewardsManager>();
        SceneKit.get<IconsManager>();
        soundSwitch(menu);
        levelMap(menu);
        matchDetails();
        challenger(menu);
        // Kept inactive after finish, like the other popups, until a menu button opens it.
        SceneKit.hide(menu.outOfResource_UI.gameObject);

        FortuneWheelSpin wheel = SceneKit.get<Rewards_UI>().fortuneWheelSpin;
        // The wheel is configured here and hidden, so it keeps these values inactive until opened.
        wheel.options = 8;
        wheel.min = 3;
        wheel.max = 6;
        wheel.duration = 4f;
        SceneKit.hide(wheel.gameObject);
        SceneKit.finish();
    }

    static void levelMap(MainMenu menu)
    {
        LevelManager_UI map = SceneKit.get<LevelManager_UI>();
        menu.levelMap_UI = map.gameObject;
        SceneKit.hide(map.gameObject);
        // One year sprite per page: nine pages.
        map.iplYearsSprite = sprites(pageLastLevel.Length);
        map.lockedMsg.gameObject.SetActive(false);
        map.leftButton.SetActive(false);   // saved on the first page

        GameObject[] pages = new GameObject[pageLastLevel.Length];
        // Each page is a blank object under the scroll, in page order, so ChildObjects index p is
        // page p.
        for (int p = 0; p < pages.Length; p++) pages[p] = SceneKit.blank("page" + p, map.horzScroll);
        map.horzScroll.ChildObjects = pages;
        map.horzScroll.OnSelectionPageChangedEvent.AddListener(map.onSelectionPageChangedEvent);

        // One marker per level, named by its 1-based number, on its page.
        map.levelObjects = new LevelObjectUI[PlayerManager.instance.gameLevel.Length];
        int page = 0;
        for (int i = 0; i < map.levelObjects.Length; i++)
        {
            // The page advances once a level's number passes its page's last level: i = 7 is level
            // 8, 8 > 7, so it goes on page 1. The int.MaxValue end keeps page inside the array
            // however many levels gameLevel holds.
            if (i + 1 > pageLastLevel[page]) page++;
            // another makes the object inactive; it wakes in finish with the rest.
            LevelObjectUI level = SceneKit.another<LevelObjectUI>((i + 1).ToString());
            level.gameObject.AddComponent<RectTransform>();
            level.transform.SetParent(pages[page].transform);
            // Three star images, each on its own child of the marker.
            level.starHolder = new Image[] { image("star1", level), image("star2", level), image("star3", level) };
            level.spinWheelButton.AddComponent<Button>();
            level.currentLevelIcon.AddComponent<Image>();
            level.currentLevelIcon.SetActive(false);
            map.levelObjects[i] = level;
        }
    }

    static void matchDetails()
    {
        MatchDetails_UI details = SceneKit.get<MatchDetails_UI>();
        // Twelve blank logo sprites.
        details.teamLogos = sprites(12);
        SceneKit.hide(details.gameObject);
        // The three objective rows, named by their star number.
        for (int star = 1; star <= 3; star++)
            SceneKit.another<Objective_UI>(star.ToString()).transform.SetParent(details.transform);
    }

    static void challenger(MainMenu menu)
    {
        ChallengerMode_UI screen = SceneKit.get<ChallengerMode_UI>();
        menu.challengerMode_UI = screen.gameObject;
        SceneKit.hide(screen.gameObject);
        // Toggle index 0 is daily, 1 weekly and 2 monthly, matching the listeners below; each
        // toggle's image sits on the toggle's own object.
        screen.leaderboardType_Toggles = new Toggle[3];
        screen.leaderboardType_Image = new Image[3];
        for (int i = 0; i < 3; i++)
        {
            screen.leaderboardType_Toggles[i] = SceneKit.blank("toggle" + i, screen).AddComponent<Toggle>();
            screen.leaderboardType_Image[i] = screen.leaderboardType_Toggles[i].gameObject.AddComponent<Image>();
        }
        screen.leaderboardType_Toggles[0].onValueChanged.AddListener(screen.onValueChanged_Daily);
        screen.leaderboardType_Toggles[1].onValueChanged.AddListener(screen.onValueChanged_Weekly);
        screen.leaderboardType_Toggles[2].onValueChanged.AddListener(screen.onValueChanged_Monthly);
        // Selected and unselected sprites follow the same index order as the toggles.
        screen.leaderboardType_Selected = sprites(3);
        screen.leaderboardType_Unselected = sprites(3);
        screen.popupPanel.SetActive(false);
        screen.popupPanel.AddComponent<PanelAnims>();   // the offline popup fades in, and out on its close button
        screen.timeLeftPopup.SetActive(false);

        LeaderboardGetter boards = screen.leaderboardGetter;
        boards.transform.SetParent(screen.transform);
        // Ten rows, row0 to row9, go under the leaderboard body and into leaderboardEntry in that
        // order.
        foreach (LeaderboardEntry_UI row in SceneKit.many<LeaderboardEntry_UI>("row", 10))
        {
            row.transform.SetParent(boards.leaderboardBody.transform);
            boards.leaderboardEntry.Add(row);
        }
    }

    // The menu's sound switch: a CustomToggle showing the "SoundStatus" the pause menu saves.
    static void soundSwitch(MainMenu menu)
    {
        CustomToggle sw = SceneKit.another<CustomToggle>("soundSwitch");
        sw.transform.SetParent(menu.transform);
        sw.toggle = sw.GetComponent<Toggle>();
        // The checkmark image sits on a child of a Background object under the switch.
        sw.checkMarkImage = image("Checkmark", SceneKit.blank("Background", sw).transform);
        sw.savingToPlayerPrefs = true;
        sw.playerPrefString = "SoundStatus";
    }

    /// <summary>
    /// A blank child of owner carrying a new Image.
    /// </summary>
    static Image image(string name, Component owner) { return SceneKit.blank(name, owner).AddComponent<Image>(); }

    /// <summary>
    /// count blank 1x1 sprites; a count of 0 gives an empty array.
    /// </summary>
    static Sprite[] sprites(int count)
    {
        Sprite[] all = new Sprite[count];
        for (int i = 0; i < count; i++) all[i] = SceneKit.blankSprite();
        return all;
    }
}
