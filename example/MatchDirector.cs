// Plays the match scene as the engine and a player would: each frame it gives the clips their
// lengths and raises their events (the bowler's release and clip end, the batsman's half-clip,
// the hit ball's flight end, the body-hit ball's bounce), raises the trigger contacts of the
// delivered ball, taps left or right during each delivery, and clicks what the player must click
// to go on (the tutorial's tap, the over-change board, declining the extra life). It stops when
// the game-over screen shows.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class MatchDirector
{
    // One character per delivery, repeated if the innings is longer: L or R taps that side, '.' leaves
    // the ball.
    public static string defaultTaps = "LRLR.LRL";

    // When the player taps: seconds before the ball reaches the bat, one per delivery in turn (a
    // player's taps come early, on time and late).
    static readonly float[] tapLeads = { 0.40f, 0.22f, 0.65f, 0.12f, 0.30f, 0.03f, 0.18f, 0.26f };
    const float release = 0.9f, bowlerSound = 0.6f, framesPerSecond = 30f, reachKeeper = 0.95f;
    const float spinBatPoint = 0.71428573f, paceBatPoint = 0.55f;

    static string taps;
    static int deliveries, runupTriggers, shotTrigger, celebration;
    static bool sounded, released, tapped, resolved, flying, sampled, dropping, halfPlayed, declined;
    static char tap;
    static float flightStart, dropStart, panelSince;
    static string ball, scoreBefore;
    static readonly Dictionary<Animator, int> clipsSeen = new Dictionary<Animator, int>();

    public static void play(string tapPattern)
    {
        taps = string.IsNullOrEmpty(tapPattern) ? defaultTaps : tapPattern.ToUpperInvariant();
        deliveries = runupTriggers = shotTrigger = 0;
        celebration = -1;
        released = resolved = true;
        scoreBefore = null;
        panelSince = -1f;
        clipsSeen.Clear();
        Host.onFrame = frame;
        Host.until(() => FullGameUI.instance != null && FullGameUI.instance.gameOver_UI.gameObject.activeInHierarchy, 1800f);
        Host.onFrame = null;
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
        }
        if (!released && time >= release)
        {
            released = true;
            anim.gameObject.SendMessage("ballReleaseMthd");
            tap = taps[deliveries % taps.Length];
            deliveries++;
            ball = game.oversCompleted + "." + game.ballNumber + " (" + game.bowler1.bowlerName + ", delivery " + game.deliveryNumber + ")";
        }
        if (time >= 1f) game.bowler1.gameObject.SendMessage("clipEnded");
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
        if (tutorial.TutorialParent.activeInHierarchy && click(shown == 'L' ? tutorial.leftButton : tutorial.rightButton))
        {
            tapped = true;
            tap = shown;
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

        if (!released || resolved) return;
        AnimatorStateInfo state = game.spinDelivery1.anim.GetCurrentAnimatorStateInfo(0);
        float timeLeft = ((batsman.spinBowler ? spinBatPoint : paceBatPoint) - state.normalizedTime) * state.length;
        if (!tapped && (tap == 'L' || tap == 'R') && timeLeft <= tapLeads[(deliveries - 1) % tapLeads.Length])
            tapped = click(tap == 'L' ? tutorial.leftButton : tutorial.rightButton);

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

    static void contact(FullGameManager game, GameObject hit)
    {
        resolved = hit.tag != "WKTrigger";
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

    // The boards the player must leave: the over change and the extra-life offer (declined).
    static void panels()
    {
        FullGameUI ui = FullGameUI.instance;
        SaveMe_UI saveMe = ui.saveMePanel;
        bool open = ui.overChange_UI.gameObject.activeInHierarchy || (saveMe.gameObject.activeInHierarchy && !declined);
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
        else if (!saveMe.acceptDefeatConfirm.activeSelf)
        {
            ScreenPrinter.say("> No (extra life)");
            saveMe.onClickNo();
        }
        else
        {
            ScreenPrinter.say("> Accept defeat");
            declined = true;
            saveMe.extraLifeAcceptDefeat();
        }
    }

    // Each ball's result once the scoreboard shows it: the ball's box, the flash text, the score.
    static void report(FullGameManager game)
    {
        FullGameUI ui = FullGameUI.instance;
        if (scoreBefore == null || ui.score_UI.text == scoreBefore) return;
        scoreBefore = null;
        string box = ui.runsPerBall_UI[game.ballNumber == 0 ? 5 : game.ballNumber - 1].text;
        string flash = game.flashTextScript.msgGameObject.activeSelf ? game.flashTextScript.msg.text : "";
        ScreenPrinter.say("Ball " + ball + ": "
            + (tapped ? "tap " + tap : "no tap") + " -> " + (box == "W" ? "W" : box + (box == "1" ? " run" : " runs"))
            + (flash.Length > 0 && !char.IsDigit(flash[0]) ? " (" + flash + ")" : "") + ", " + ui.leftTopLabel.text + " " + ui.score_UI.text);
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
