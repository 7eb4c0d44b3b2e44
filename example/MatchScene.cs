// The "Arcade-V1" scene: the match. Its managers, the actors on the pitch (bowler, batsman, balls,
// keeper, fielders, non-striker, stumps, camera) and the HUD panels, with what the scene file would
// set: the collider objects and their tags, the Inspector values the code reads, arrays of the
// lengths it indexes, and the panels saved hidden.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class MatchScene
{
    public static void register()
    {
        SceneManager.registerScene("Arcade-V1", build);
    }

    static void build()
    {
        SceneKit.begin();

        // The main camera carries the match camera script, the left-hander mirror and the blur.
        GameObject cameraObject = new GameObject("Main Camera") { tag = "MainCamera" };
        cameraObject.AddComponent<Camera>();
        CameraScript2 camera = cameraObject.AddComponent<CameraScript2>();
        cameraObject.AddComponent<InvertCamera>();
        cameraObject.AddComponent<BoxBlur>().enabled = false;

        // SuperGameManager wakes first (the managers read its mode in Awake); FullGameManager is
        // made before the actors and FullGameUI after them, so their Starts run in that order.
        GameObject superObject = new GameObject("SuperGameManager");
        superObject.SetActive(false);
        SuperGameManager super = superObject.AddComponent<SuperGameManager>();
        FullGameManager manager = SceneKit.get<FullGameManager>();
        FullGameUI ui = SceneKit.get<FullGameUI>();
        SceneKit.wire(super);
        SceneKit.wire(camera);

        manager.gameTestingMode = FullGameManager.GameTestingMode.NO_TESTING;
        manager.maximumWickets = 10;

        setupBatsman(SceneKit.get<BatsmanController>(), SceneKit.get<Ball3>());
        setupBowler(SceneKit.get<BowlerController>());
        setupBalls();
        setupPowerups(SceneKit.get<PowerupManager_UI>(), SceneKit.get<BatsmanController>());
        setupFielding(SceneKit.get<WicketkeeperController>(), SceneKit.get<Fielders3Controller>());
        setupKit(SceneKit.get<KitColor>());

        camera.ball3 = SceneKit.get<Ball3>().transform;
        camera.time2 = 0.8f;
        camera.time3 = 1f;
        camera.damping = 4f;

        // The scene holds its own stadium manager; the one kept from an earlier match makes it a duplicate.
        StadiumManager stadiums = SceneKit.another<StadiumManager>("StadiumManager");
        stadiums.stadiums = blanks(stadiums, "Stadium", 13);
        stadiums.adsRighty = blanks(stadiums, "BannersRighty", 1);
        stadiums.adsLefty = blanks(stadiums, "BannersLefty", 1);
        SceneKit.get<MatchSounds>();
        SceneKit.get<AdController>();
        SceneKit.get<MatchSimulator>();
        PowerObject powerups = SceneKit.get<PowerObject>();
        powerups.powerups1 = blanks(powerups, "PowerupA", 3);
        powerups.powerups2 = blanks(powerups, "PowerupB", 3);

        setupHud(ui);
        setupPanels(ui);

        superObject.SetActive(true);
        SceneKit.finish();
    }

    // The tap buttons call the batsman's handler and then pick Ball3's flight for the timing just
    // set; the bat, body and stump colliders are tagged children of the batsman.
    static void setupBatsman(BatsmanController batsman, Ball3 ball3)
    {
        batsman.animControllers = new RuntimeAnimatorController[] { new RuntimeAnimatorController(), new RuntimeAnimatorController() };
        batsman.faces = blanks(batsman, "Face", 2);
        batsman.fastPowerupTiming = new float[] { 0.50f, 0.30f, 0.22f, 0.16f, 0.10f, 0.05f, 0f };
        batsman.spinPowerupTiming = new float[] { 0.55f, 0.35f, 0.26f, 0.18f, 0.11f, 0.05f, 0f };
        batsman.currentTiming = new float[7];
        batsman.superShotSpritesActive = sprites(2);
        batsman.superShotSpritesNormal = sprites(2);
        batsman.ballBatCollideObject = trigger("BatCollider", "Bat", batsman.transform);
        batsman.bodyColliderObject = trigger("BodyCollider", "Body", batsman.transform);
        batsman.stumpColliderObject = trigger("StumpCollider", "Stumps", batsman.transform);

        TutorialManager tutorial = SceneKit.get<TutorialManager>();
        tutorial.leftButton.AddComponent<Button>().onClick.AddListener(() => { batsman.UI_Left(); ball3.setBall3Triggers(); });
        tutorial.rightButton.AddComponent<Button>().onClick.AddListener(() => { batsman.UI_Right(); ball3.setBall3Triggers(); });
        tutorial.instructionTextField.transform.SetParent(tutorial.TutorialParent.transform);
        tutorial.TutorialParent.SetActive(false);
    }

    // The run-up clips' events land on the bowler model, which carries BowlerAnimEvent.
    static void setupBowler(BowlerController bowler)
    {
        bowler.anim.gameObject.AddComponent<BowlerAnimEvent>().bowlerController = bowler;
    }

    static void setupBalls()
    {
        Deliveries1 delivery = SceneKit.get<Deliveries1>();
        delivery.gameObject.AddComponent<Animator>();
        SceneKit.get<BallColliderDetect>().ball2 = delivery.ball2.gameObject;
        SceneKit.get<Ball3>().totalTimeAllowed = 3f;
        BodyHit1 bodyHit = SceneKit.get<BodyHit1>();
        bodyHit.anim.mapTrigger("bodyHit", "Drop");
        SwingIndicator swing = SceneKit.get<SwingIndicator>();
        swing.swingIndicatorSpritesActive = sprites(2);
        swing.swingIndicatorSpritesNormal = sprites(2);
        BounceIndicator1 bounce = SceneKit.get<BounceIndicator1>();
        bounce.bounceIndicatorSpritesActive = sprites(2);
        bounce.bounceIndicatorSpritesNormal = sprites(2);
        trigger("Pitch", "Pitch", null);
    }

    // The power-up bar's buttons are the ones the batsman, the swing arrow and the bounce marker turn
    // on and off (those two objects hide between deliveries); each count sits on its button. The
    // tutorial hides the bar.
    static void setupPowerups(PowerupManager_UI bar, BatsmanController batsman)
    {
        SwingIndicator swing = SceneKit.get<SwingIndicator>();
        BounceIndicator1 bounce = SceneKit.get<BounceIndicator1>();
        batsman.superShotButton = bar.superShotButton;
        swing.swingIndicatorButton = bar.swingAssistButton;
        bounce.bounceIndicatorButton = bar.bounceAssistButton;
        bar.superShotButton.onClick.AddListener(batsman.UI_ActivateSuperShot);
        bar.swingAssistButton.onClick.AddListener(swing.showSwingIndicator);
        bar.bounceAssistButton.onClick.AddListener(bounce.showBounceIndicator);
        batsman.superShotCount.transform.SetParent(bar.superShotButton.transform);
        swing.swingIndicatorCount.transform.SetParent(bar.swingAssistButton.transform);
        bounce.bounceIndicatorCount.transform.SetParent(bar.bounceAssistButton.transform);
        SceneKit.get<TutorialManager>().powerupHolder = bar.gameObject;
    }

    // The keeper's catch zone and the miss detector in front of it; the throw clips are tagged
    // "ThrowBall" in the keeper's controller.
    static void setupFielding(WicketkeeperController keeper, Fielders3Controller fielders)
    {
        keeper.shotMissDetector.gameObject.tag = "ShotMiss";
        keeper.shotMissDetector.gameObject.AddComponent<Collider>();
        keeper.spinPos_Detector = new Vector3(0f, 0.1f, -1.2f);
        keeper.fastPos_Detector = new Vector3(0f, 0.1f, -1.6f);
        trigger("WKTrigger", "WKTrigger", keeper.transform);
        foreach (string state in new string[] { "6_2_300_320_Left", "11_3_500_520_Right", "16_1_700_720_Left", "21_4_900_920_Right",
            "26_6_1100_1120_Left", "31_7_1300_1320_Right", "36_5_1500_1520_Left", "41_8_1700_1720_Right", "46_10_1900_1920_Left",
            "51_11_2100_2120_Right", "56_12_2300_2320_Right", "61_9_2500_2520_Left", "72_13_2900_2920_" })
            keeper.anim.setStateTag(state, "ThrowBall");
        fielders.fielders = SceneKit.many<Fielders3>("Fielder", 9);
        // The scene file's move table: for each shot result (six, four, three, two, one, other) one fielder chases.
        fielders.shotAllocation = new FielderAllocStruct[6];
        for (int slot = 0; slot < 6; slot++)
        {
            int[] moves = new int[9];
            moves[slot] = slot + 1;
            fielders.shotAllocation[slot] = new FielderAllocStruct(moves);
        }
    }

    static void setupKit(KitColor kit)
    {
        kit.teamKits = new Texture[21];
        for (int i = 0; i < kit.teamKits.Length; i++) kit.teamKits[i] = new Texture2D(1, 1);
        foreach (Renderer r in new Renderer[] { kit.crowd, kit.playerTeam, kit.opponentTeam, kit.hairColor_Batsman, kit.skinColor_Batsman,
            kit.hairColor_NonStriker, kit.skinColor_NonStriker, kit.hairColor_Bowler, kit.skinColor_Bowler, kit.capColor_Fielder })
            r.sharedMaterials = new Material[] { new Material(), new Material(), new Material(), new Material() };
        kit.heads_Striker = list(kit, "HeadStriker", 2);
        kit.heads_NonStriker = list(kit, "HeadNonStriker", 2);
        kit.hairSyleObjects_Batsman = list(kit, "HairBatsman", 3);
        kit.hairSyleObjects_NonStriker = list(kit, "HairNonStriker", 3);
        kit.hairSyleObjects_Bowler = list(kit, "HairBowler", 3);
        kit.moustacheObjects_Batsman = list(kit, "MoustacheBatsman", 1);
        kit.moustacheObjects_NonStriker = list(kit, "MoustacheNonStriker", 1);
        kit.moustacheObjects_Bowler = list(kit, "MoustacheBowler", 1);
        kit.beardObjects_Batsman = list(kit, "BeardBatsman", 1);
        kit.beardObjects_NonStriker = list(kit, "BeardNonStriker", 1);
        kit.beardObjects_Bowler = list(kit, "BeardBowler", 1);
    }

    // The scoreboard texts sit in the in-game display, so they show only while it does.
    static void setupHud(FullGameUI ui)
    {
        Transform hud = ui.inGameDisplay.transform;
        foreach (Component c in new Component[] { ui.leftTopLabel, ui.rightTopLabel, ui.rightTopData, ui.rightBotLabel, ui.rightBotData,
            ui.bowlerType, ui.score_UI })
            c.transform.SetParent(hud);
        ui.runsPerBall_UI = parts<Text>(hud, "Ball", 6);
        ui.teamLogos = sprites(21);
        ui.wrongOneNotification.gameObject.SetActive(false);
        ui.powerupNotifierHolder.gameObject.SetActive(false);
        ui.screenTransitionPanel.gameObject.SetActive(false);
        ui.cutsceneUI.SetActive(false);

        FlashText flash = SceneKit.get<FlashText>();
        flash.runSprites = sprites(5);
        flash.msg.transform.SetParent(flash.msgGameObject.transform);
        flash.runsImage.transform.SetParent(flash.msgGameObject.transform);
        flash.msgGameObject.SetActive(false);
        flash.remarkGO.SetActive(false);

        FormControl form = SceneKit.get<FormControl>();
        form.signalBarOverlay = parts<Image>(form.transform, "SignalBarOverlay", 2);
    }

    // Panels the scene saves hidden: the over-change board, the extra-life, pause, out-of-resource
    // and game-over screens (GameOver_UI pays out in OnEnable). Objective rows are named 1 to 3.
    static void setupPanels(FullGameUI ui)
    {
        ui.matchStartParent = ui.matchStart_UI.gameObject;
        ui.overChangeParent = ui.overChange_UI.gameObject;
        ui.objectivesCareer.transform.SetParent(ui.matchStartParent.transform);
        ui.objectivesChallenger.transform.SetParent(ui.matchStartParent.transform);
        objectiveRows(ui.objectivesCareer, false);
        objectiveRows(ui.overChange_UI.objectivesCareerGO, true);
        objectiveRows(ui.pauseMenu_UI.objectivesCareerGO, true);
        soundSwitch(ui.pauseMenu_UI, "SoundStatus").onValueChanged.AddListener(ui.pauseMenu_UI.onToggleSound);
        soundSwitch(ui.pauseMenu_UI, "MusicStatus").onValueChanged.AddListener(ui.pauseMenu_UI.onToggleMusic);
        ui.overChange_UI.playerSnapshots = sprites(11);
        ui.saveMePanel.acceptDefeatConfirm.SetActive(false);
        ui.saveMePanel.coinsReviveButton.onClick.AddListener(ui.saveMePanel.onClickReviveWithCoins);
        ui.saveMePanel.videoReviveButton.onClick.AddListener(ui.saveMePanel.onClickWatchVideo);

        GameOver_UI gameOver = ui.gameOver_UI;
        gameOver.gameOverMessages = sprites(3);
        gameOver.starHolders = parts<Image>(gameOver.transform, "Star", 3);
        gameOver.starHolders_CT = parts<Image>(gameOver.transform, "StarCT", 3);
        objectiveRows(gameOver.objectivesGO, false, true);
        gameOver.dummyCrossTick = parts<Image>(gameOver.transform, "Tick", 3);
        gameOver.startPositions_Ticks = new Vector3[3];
        gameOver.endPositions_Ticks = new Vector3[3];
        gameOver.gutterHolderBG = blanks(gameOver, "Gutter", 3);
        gameOver.gameOverImage.gameObject.AddComponent<Image>();
        gameOver.leaderboardGetter.transform.SetParent(gameOver.leaderboardGO.transform);
        gameOver.leaderboardType_Image = parts<Image>(gameOver.leaderboardGO.transform, "BoardTab", 3);
        gameOver.leaderboardType_Selected = sprites(3);
        gameOver.leaderboardType_Unselected = sprites(3);
        gameOver.leaderboardGO.SetActive(false);

        foreach (Component panel in new Component[] { ui.matchStart_UI, ui.overChange_UI, ui.saveMePanel, ui.pauseMenu_UI,
            ui.outOfResource_UI, gameOver })
            SceneKit.hide(panel.gameObject);
    }

    static void objectiveRows(GameObject parent, bool showProgress, bool onlyTicks = false)
    {
        for (int i = 1; i <= 3; i++)
        {
            GameObject go = new GameObject(i.ToString());
            go.transform.SetParent(parent.transform);
            Objective_UI row = go.AddComponent<Objective_UI>();
            row.objectiveMsg = part<Text>(row.transform, "Objective");
            row.gutterHolder = SceneKit.blank("Gutter", row);
            row.tickCrossHolder = part<Image>(row.transform, "TickCross");
            row.successImage = SceneKit.blankSprite();
            row.failImage = SceneKit.blankSprite();
            row.showCompletionStatus = showProgress;
            row.showOnlyTicks = onlyTicks;
        }
    }

    // A pause-menu switch: a Toggle with CustomToggle, kept in PlayerPrefs under the key PauseMenu_UI
    // writes.
    static Toggle soundSwitch(PauseMenu_UI pause, string key)
    {
        CustomToggle sw = SceneKit.another<CustomToggle>(key);
        sw.transform.SetParent(pause.transform);
        sw.toggle = sw.gameObject.AddComponent<Toggle>();
        sw.savingToPlayerPrefs = true;
        sw.playerPrefString = key;
        return sw.toggle;
    }

    static GameObject trigger(string name, string tag, Transform parent)
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.AddComponent<Collider>();
        if (parent != null) go.transform.SetParent(parent);
        return go;
    }

    static T part<T>(Transform parent, string name) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        return go.AddComponent<T>();
    }

    static T[] parts<T>(Transform parent, string name, int count) where T : Component
    {
        T[] all = new T[count];
        for (int i = 0; i < count; i++) all[i] = part<T>(parent, name + i);
        return all;
    }

    static GameObject[] blanks(Component owner, string name, int count)
    {
        GameObject[] all = new GameObject[count];
        for (int i = 0; i < count; i++) all[i] = SceneKit.blank(name + i, owner);
        return all;
    }

    static List<GameObject> list(Component owner, string name, int count)
    {
        return new List<GameObject>(blanks(owner, name, count));
    }

    static Sprite[] sprites(int count)
    {
        Sprite[] all = new Sprite[count];
        for (int i = 0; i < count; i++) all[i] = SceneKit.blankSprite();
        return all;
    }
}
