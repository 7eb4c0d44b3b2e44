// Plays the match scene as the engine and a player would: each frame it gives the clips their
// lengths and raises their events (the bowler's release and clip end, the batsman's half-clip,
// the hit ball's flight end, the body-hit ball's bounce), raises the trigger contacts of the
// delivered ball, taps left or right during each delivery, and clicks what the player must click
// to go on (the tutorial's tap, the over-change board, the new-batsman cutscene's skip, the extra
// life: declined unless a Y asks for it). It stops when the game-over screen shows or the match is left.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class MatchDirector
{
    // One character per delivery, repeated if the innings is longer: L or R taps that side, '.' leaves
    // the ball. Letters before it act during that delivery's run-up: S, B, W click the super shot,
    // bounce assist and swing assist buttons; P pauses (the back key), switches sound and music and
    // resumes (the back key); Q pauses and quits; Y takes the next extra life offered with coins.
    // A number after L or R times that tap in hundredths of a second before the ball reaches the bat
    // (negative: after it passed), e.g. L37 or R-10; without one the taps take tapLeads in turn.
    public static string defaultTaps = "LL-10L60R.R22R20R25R30";

    // When the player taps: seconds before the ball reaches the bat, one per delivery in turn (a
    // player's taps come early, on time and late).
    static readonly float[] tapLeads = { 0.40f, 0.22f, 0.65f, 0.12f, 0.30f, 0.03f, 0.18f, 0.26f };
    const float release = 0.9f, bowlerSound = 0.6f, framesPerSecond = 30f, reachKeeper = 0.95f;
    const float spinBatPoint = 0.71428573f, paceBatPoint = 0.55f;

    static string taps, mods;
    static int next, deliveries, runupTriggers, shotTrigger, celebration;
    static bool sounded, released, tapped, resolved, flying, sampled, dropping, halfPlayed, declined, pausing, resuming, takeLife;
    static char tap;
    static float flightStart, dropStart, panelSince, pausedAt, runupAtPause, lead, releasedAt, tapTime;
    static string ball, scoreBefore, reached, side;
    static TeamPlayer striker;
    static bool mirrored;
    static readonly Dictionary<Animator, int> clipsSeen = new Dictionary<Animator, int>();

    public static void play(string tapPattern)
    {
        taps = string.IsNullOrEmpty(tapPattern) ? defaultTaps : tapPattern.ToUpperInvariant();
        next = deliveries = runupTriggers = shotTrigger = 0;
        pausing = resuming = takeLife = false;
        pausedAt = -1f;
        mirrored = false;
        celebration = -1;
        released = resolved = true;
        scoreBefore = null;
        panelSince = -1f;
        clipsSeen.Clear();
        Host.onFrame = frame;
        Host.until(() => Host.scene != "Arcade-V1" || FullGameUI.instance != null && FullGameUI.instance.gameOver_UI.gameObject.activeInHierarchy, 1800f);
        Host.onFrame = null;
        if (Host.scene != "Arcade-V1") ScreenPrinter.say("Left the match for " + Host.scene + ". " + Program.balances());
        foreach (Exception e in EngineHost.errors) ScreenPrinter.say("ERROR " + e.GetType().Name + ": " + e.Message);
    }

    static void frame()
    {
        FullGameManager game = FullGameManager.instance;
        if (game == null || game.player1 == null) return;
        clips();
        bowl(game);
        bat(game);
        flight(game);
        panels();
        report(game);
        pauseMenu(game);
        clips();
    }

    // A clip's length is its frame range (written in its state name) at 30 frames a second.
    static void clips()
    {
        foreach (GameObject go in EngineHost.gameObjects.ToArray())
        {
            Animator anim = go.GetComponent<Animator>();
            if (anim == null) continue;
            int seen;
            clipsSeen.TryGetValue(anim, out seen);
            for (int i = seen; i < anim.firedTriggers.Count; i++)
            {
                float frames = clipFrames(anim.firedTriggers[i]);
                if (frames > 0) anim.setStateLength(anim.firedTriggers[i], frames / framesPerSecond);
            }
            clipsSeen[anim] = anim.firedTriggers.Count;
        }
    }

    static float clipFrames(string state)
    {
        Match range = Regex.Match(state, @"\((\d+)-(\d+)\)");
        if (range.Success) return float.Parse(range.Groups[2].Value) - float.Parse(range.Groups[1].Value);
        MatchCollection numbers = Regex.Matches(state, @"\d+");
        for (int i = numbers.Count - 1; i > 0; i--)
        {
            float from = float.Parse(numbers[i - 1].Value), to = float.Parse(numbers[i].Value);
            if (to > from) return to - from;
        }
        return 0f;
    }

    // The run-up: its sound, the release (the delivery starts and the tap window opens), its end.
    static void bowl(FullGameManager game)
    {
        Animator anim = game.bowler1.anim;
        if (anim.firedTriggers.Count != runupTriggers)
        {
            runupTriggers = anim.firedTriggers.Count;
            string state = anim.firedTriggers[runupTriggers - 1];
            if (state.EndsWith("TW"))
            {
                if (released) readDelivery();   // the fade starts the run-up twice before the release
                sounded = released = tapped = resolved = flying = sampled = dropping = halfPlayed = false;
                shotTrigger = 0;
            }
        }
        if (!game.bowler1.gameObject.activeInHierarchy) return;
        float time = anim.GetCurrentAnimatorStateInfo(0).normalizedTime;
        if (!sounded && time >= bowlerSound)
        {
            sounded = true;
            anim.gameObject.SendMessage("playBowlerSound");
            runupActions(game);
        }
        if (!released && time >= release)
        {
            released = true;
            anim.gameObject.SendMessage("ballReleaseMthd");
            releasedAt = Time.time;
            deliveries++;
            striker = game.isPlayer_1_OnStrike ? game.player1 : game.player2;
            side = game.batsman1.shotAllocationDict[game.deliveryNumber.ToString()].correctSide;
            ball = game.oversCompleted + "." + game.ballNumber + " (" + game.bowler1.bowlerName + " to " + striker.PlayerName + ", delivery " + game.deliveryNumber + ")";
            if (mirrored == game.invertCameraScript.isRightHanded)
            {
                mirrored = !mirrored;
                ScreenPrinter.say("View " + (mirrored ? "mirrored" : "back") + ": " + striker.PlayerName + " bats " + (mirrored ? "left" : "right") + "-handed");
            }
        }
        if (time >= 1f) game.bowler1.gameObject.SendMessage("clipEnded");
    }

    // This delivery's letters before its tap.
    static void readDelivery()
    {
        mods = "";
        for (int i = 0; i < taps.Length && "SBWPQY".IndexOf(taps[next % taps.Length]) >= 0; i++) mods += taps[next++ % taps.Length];
        tap = taps[next++ % taps.Length];
        Match timing = Regex.Match(taps.Substring(next % taps.Length), @"^-?\d+");
        next += timing.Length;
        lead = timing.Success ? int.Parse(timing.Value) / 100f : tapLeads[deliveries % tapLeads.Length];
        takeLife |= mods.Contains("Y");
    }

    // During the run-up: the power-up buttons (off when the bar is hidden or the balance is 0), then
    // the back key for a pause.
    static void runupActions(FullGameManager game)
    {
        PowerupManager_UI bar = game.powerupManager_UI;
        foreach (char c in mods)
        {
            if ("SBW".IndexOf(c) < 0) continue;
            Button button = c == 'S' ? bar.superShotButton : c == 'B' ? bar.bounceAssistButton : bar.swingAssistButton;
            string id = c == 'S' ? StoreManager.SUPER_SHOT_ITEM_ID : c == 'B' ? StoreManager.BOUNCE_ASSIST_ITEM_ID : StoreManager.SWING_ASSIST_ITEM_ID;
            bool on = click(button.gameObject);
            SwingIndicator swing = bar.swingAssist;
            string shown = !on ? "off" : c == 'S' ? "on" : c == 'B' ? "on, pitch marker shown" : "on, arrow "
                + (swing.swingLeftArrow.activeSelf ? "left" : swing.swingRightArrow.activeSelf ? "right" : swing.swingStraightArrow.activeSelf ? "straight" : "none");
            ScreenPrinter.say("> " + (c == 'S' ? "Super shot" : c == 'B' ? "Bounce assist" : "Swing assist") + ": " + shown
                + (on && FullGameUI.instance.powerupNotifierHolder.gameObject.activeSelf ? " (notice)" : "") + ", " + StoreManager.GetBalance(id) + " left");
        }
        if (mods.Contains("P") || mods.Contains("Q"))
        {
            ScreenPrinter.say("> Back key");
            EngineHost.pressKey(KeyCode.Escape);
            pausing = true;
        }
    }

    // The pause menu a P or Q opened: a second in it (the game's time stands still), sound and music
    // switched, then the back key resumes or Q quits the match.
    static void pauseMenu(FullGameManager game)
    {
        PauseMenu_UI pause = FullGameUI.instance.pauseMenu_UI;
        if (resuming && !pause.gameObject.activeInHierarchy)
        {
            resuming = false;
            ScreenPrinter.say("Resumed: time scale " + Time.timeScale);
        }
        if (!pausing || !pause.gameObject.activeInHierarchy) return;
        float runup = game.bowler1.anim.GetCurrentAnimatorStateInfo(0).normalizedTime;
        if (pausedAt < 0f)
        {
            pausedAt = Time.unscaledTime;
            runupAtPause = runup;
            ScreenPrinter.say("Paused: time scale " + Time.timeScale + ", " + switches());
            return;
        }
        if (Time.unscaledTime - pausedAt < 1f) return;
        pausing = false;
        pausedAt = -1f;
        ScreenPrinter.say("After 1 s the run-up is at " + runup.ToString("F2") + " (" + runupAtPause.ToString("F2") + " at the pause)");
        foreach (string key in new string[] { "SoundStatus", "MusicStatus" })
        {
            Toggle sw = Program.find<CustomToggle>(key).toggle;
            sw.isOn = !sw.isOn;
        }
        ScreenPrinter.say("> Switched: " + switches() + " (saved " + PlayerPrefs.GetInt("SoundStatus") + "/" + PlayerPrefs.GetInt("MusicStatus") + ")");
        if (mods.Contains("Q"))
        {
            ScreenPrinter.say("> Quit");
            pause.onQuitMatch();
            return;
        }
        ScreenPrinter.say("> Back key");
        EngineHost.pressKey(KeyCode.Escape);
        resuming = true;
    }

    static string switches()
    {
        return "sound " + (Program.find<CustomToggle>("SoundStatus").toggle.isOn ? "on" : "off") + ", music " + (Program.find<CustomToggle>("MusicStatus").toggle.isOn ? "on" : "off");
    }

    // The taps (the tutorial stops the game until its button is tapped), the batsman's clip events,
    // then the ball reaching the batsman: the first collider on its path that is on. A ball pitched
    // on the batsman's side ("_ON" clips) meets the body before the stumps; one outside off passes
    // the body. Whatever passes the batsman reaches the keeper.
    static void bat(FullGameManager game)
    {
        BatsmanController batsman = game.batsman1;
        TutorialManager tutorial = game.tutorialManager;
        char shown = tutorial.leftButton.activeInHierarchy ? 'L' : 'R';
        string prompt = "Tutorial: " + tutorial.instructionTextField.text.Replace("\n", " ") + " (time scale " + Time.timeScale + ", "
            + (tutorial.leftButton.activeInHierarchy && tutorial.rightButton.activeInHierarchy ? "both buttons" : "only " + shown) + ") > tap " + shown;
        if (tutorial.TutorialParent.activeInHierarchy && click(shown == 'L' ? tutorial.leftButton : tutorial.rightButton))
        {
            ScreenPrinter.say(prompt + " -> time scale " + Time.timeScale);
            tapped = true;
            tap = shown;
            tapTime = toBat(game);
        }
        AnimatorStateInfo clip = batsman.anim.GetCurrentAnimatorStateInfo(0);
        if (!halfPlayed && shotTrigger > 0 && clip.normalizedTime >= 0.5f)
        {
            halfPlayed = true;
            batsman.gameObject.SendMessage("halfClipPlayed");
        }
        int last = batsman.anim.firedTriggers.Count - 1;
        if (last > celebration && clip.normalizedTime >= 1f && (batsman.anim.firedTriggers[last].Contains("__(") || batsman.anim.firedTriggers[last] == "ViratKiss"))
        {
            celebration = last;
            batsman.gameObject.SendMessage("celebrationCompleted");
        }

        // The batsman reads the delivery's clip from the frame after the release. A tap that falls
        // within the next frame gets a shorter frame, so it comes on its time.
        if (!released || resolved || Time.time == releasedAt) return;
        AnimatorStateInfo state = game.spinDelivery1.anim.GetCurrentAnimatorStateInfo(0);
        float timeLeft = toBat(game);
        float speed = game.spinDelivery1.anim.speed * Time.timeScale;
        bool tapping = !tapped && (tap == 'L' || tap == 'R');
        if (tapping && timeLeft > lead && timeLeft - lead < speed * Host.frameTime)
        {
            EngineHost.runFrame((timeLeft - lead) / speed);
            state = game.spinDelivery1.anim.GetCurrentAnimatorStateInfo(0);
            timeLeft = lead;
        }
        if (tapping && timeLeft <= lead)
        {
            tapped = click(tap == 'L' ? tutorial.leftButton : tutorial.rightButton);
            tapTime = timeLeft;
        }

        bool onLine = game.spinDelivery1.anim.firedTriggers[game.spinDelivery1.anim.firedTriggers.Count - 1].EndsWith("_ON");
        if (timeLeft <= 0f)
        {
            GameObject hit = batsman.ballBatCollideObject.activeSelf ? batsman.ballBatCollideObject
                : onLine && batsman.bodyColliderObject.activeSelf ? batsman.bodyColliderObject
                : batsman.stumpColliderObject.activeSelf ? batsman.stumpColliderObject : null;
            if (hit != null) contact(game, hit);
        }
        if (!resolved && state.normalizedTime >= reachKeeper)
        {
            contact(game, tagged("WKTrigger"));
            contact(game, game.wicketkeepr1.shotMissDetector.gameObject);
        }
    }

    // Seconds of the delivery's clip left before the ball reaches the bat (the batsman's own reckoning).
    static float toBat(FullGameManager game)
    {
        AnimatorStateInfo state = game.spinDelivery1.anim.GetCurrentAnimatorStateInfo(0);
        return ((game.batsman1.spinBowler ? spinBatPoint : paceBatPoint) - state.normalizedTime) * state.length;
    }

    static void contact(FullGameManager game, GameObject hit)
    {
        resolved = hit.tag != "WKTrigger";
        reached = hit.tag == "ShotMiss" ? "keeper" : hit.tag.ToLowerInvariant();
        scoreBefore = FullGameUI.instance.score_UI.text;
        game.ballColliderDetect.gameObject.SendMessage("OnTriggerEnter", hit.GetComponent<Collider>());
        flying = hit.tag == "Bat";
        dropping = hit.tag == "Body";
        flightStart = dropStart = Time.time;
    }

    // The hit ball's flight (its speed is sampled early, and it ends within Ball3's time budget),
    // and the body-hit ball dropping onto the pitch.
    static void flight(FullGameManager game)
    {
        if (flying && !sampled && Time.time - flightStart >= 0.5f)
        {
            sampled = true;
            game.ball3.gameObject.SendMessage("sampleBall3Speed");
        }
        if (flying && Time.time - flightStart >= game.ball3.totalTimeAllowed)
        {
            flying = false;
            game.ball3.gameObject.SendMessage("ball3Ended");
        }
        if (dropping && Time.time - dropStart >= 0.3f)
        {
            dropping = false;
            game.bodyHit1.gameObject.SendMessage("OnTriggerEnter", tagged("Pitch").GetComponent<Collider>());
        }
    }

    // The boards the player must leave: the over change, the new-batsman cutscene (skipped with the
    // back key) and the extra-life offer (declined).
    static void panels()
    {
        FullGameUI ui = FullGameUI.instance;
        SaveMe_UI saveMe = ui.saveMePanel;
        if (ui.cutsceneUI.activeInHierarchy && panelSince < 0f) ScreenPrinter.say("Cutscene: the out batsman walks off, the new one in");
        bool open = ui.overChange_UI.gameObject.activeInHierarchy || ui.cutsceneUI.activeInHierarchy || (saveMe.gameObject.activeInHierarchy && !declined);
        if (!saveMe.gameObject.activeInHierarchy) declined = false;
        if (!open) { panelSince = -1f; return; }
        if (panelSince < 0f) panelSince = Time.unscaledTime;
        if (Time.unscaledTime - panelSince < 1f) return;
        panelSince = -1f;
        if (ui.overChange_UI.gameObject.activeInHierarchy)
        {
            ScreenPrinter.say("> Continue");
            ui.overChange_UI.OnClickContinue();
        }
        else if (ui.cutsceneUI.activeInHierarchy)
        {
            ScreenPrinter.say("> Back key (skip cutscene)");
            EngineHost.pressKey(KeyCode.Escape);
        }
        else if (takeLife && !saveMe.acceptDefeatConfirm.activeSelf)
        {
            takeLife = false;
            declined = click(saveMe.coinsReviveButton.gameObject);   // answered: the life is on its way
            ScreenPrinter.say("> Extra life for " + saveMe.requiredCoins + " coins: " + (declined ? "taken" : "the button is off") + ", "
                + StoreManager.GetBalance(StoreManager.COINS_ITEM_ID) + " coins left");
        }
        else if (!saveMe.acceptDefeatConfirm.activeSelf)
        {
            ScreenPrinter.say("> No (extra life)");
            saveMe.onClickNo();
        }
        else
        {
            ScreenPrinter.say("> Back key (accept defeat)");
            declined = true;
            EngineHost.pressKey(KeyCode.Escape);
        }
    }

    // Each ball's result once the scoreboard shows it: the tap and its timing, what the ball reached,
    // the ball's box (and the out type), the flash text, the score and the form bar if it shows.
    static void report(FullGameManager game)
    {
        FullGameUI ui = FullGameUI.instance;
        if (scoreBefore == null || ui.score_UI.text == scoreBefore) return;
        scoreBefore = null;
        string box = ui.runsPerBall_UI[game.ballNumber == 0 ? 5 : game.ballNumber - 1].text;
        string flash = game.flashTextScript.msgGameObject.activeSelf ? game.flashTextScript.msg.text : "";
        string timing = tapTime >= 0f ? tapTime.ToString("F2") + " s before" : (-tapTime).ToString("F2") + " s after";
        timing += " the bat" + (side == (((tap == 'L') == striker.IsBattingRightHanded) ? "off" : "on") ? "" : " (wrong side)");
        ScreenPrinter.say("Ball " + ball + ": "
            + (tapped ? "tap " + tap + " " + timing + ", " + StaticStates.myShotTime : "no tap") + " -> " + reached + " -> "
            + (box == "W" ? "W " + striker.outType : box + (box == "1" ? " run" : " runs"))
            + (flash.Length > 0 && !char.IsDigit(flash[0]) && flash != striker.outType.ToString() ? " (" + flash + ")" : "") + ", " + ui.leftTopLabel.text + " " + ui.score_UI.text
            + ", " + striker.PlayerName + " " + striker.Game_Runs + " (" + striker.Game_BallsFaced + ")"
            + (game.formControl.formBarParent.gameObject.activeInHierarchy ? " form " + striker.CurrentForm.ToString("F1") : ""));
    }

    static bool click(GameObject go)
    {
        Button button = go.GetComponent<Button>();
        if (!go.activeInHierarchy || !button.interactable) return false;
        int before = FullGameManager.instance.batsman1.anim.firedTriggers.Count;
        button.onClick.Invoke();
        if (FullGameManager.instance.batsman1.anim.firedTriggers.Count > before) shotTrigger = before + 1;
        return true;
    }

    static GameObject tagged(string tag)
    {
        return EngineHost.gameObjects.Find(g => g.tag == tag && g.activeInHierarchy);
    }
}
