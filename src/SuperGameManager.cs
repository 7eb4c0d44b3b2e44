/*
 * Per-scene entry point for a match. Awake maps the player's chosen mode to this class's own enum,
 * counts rewards sessions, switches on the full-game manager and UI, and switches off the arcade
 * manager. It also forwards ball-contact, animation-end and first-ball-pause calls to the
 * full-game manager.
 */
using UnityEngine;
using InAudioSystem;

public class SuperGameManager : MonoBehaviour {

    public static SuperGameManager instance;

    public ArcadeGameManager arcadeGameManager;
    public FullGameManager fullGameManager;
    public FullGameUI fullGameUI;
    public GameModes currentGame;

    public InAudioNode gameMusic;

    public BatsmanController batsman;

    LevelMaker gameLevel;
    /// <summary>
    /// Forces a garbage collection before the match starts. Any mode other than Champions Trophy or
    /// Rewards is treated as career.
    /// </summary>
    public void Awake () {
        instance = this;
        collectGarbage ();
        if (PlayerManager.instance.currentGame == PlayerManager.GameModes.CHAMPIONS_TROPHY) {
            currentGame = GameModes.CHAMPIONS_TROPHY;
        } else if (PlayerManager.instance.currentGame == PlayerManager.GameModes.REWARDS_MODE) {
            currentGame = GameModes.REWARDS_MODE;
            // This count rises each time a rewards match scene loads. TutorialManager shows its
            // rewards tutorial only while it equals 1.
            PlayerManager.instance.saveObject.rewardModeSessionNumber++;
        } else {
            currentGame = GameModes.CAREER_MODE;
        }
        if (currentGame == GameModes.CAREER_MODE) {

            fullGameManager.enabled = true;
            fullGameUI.enabled = true;
            arcadeGameManager.enabled = false;
        }

        // Every mode set above lands in one of these two branches, so all three get the same
        // component setup.
        if (currentGame == GameModes.REWARDS_MODE || instance.currentGame == GameModes.CHAMPIONS_TROPHY) {
            fullGameManager.enabled = true;
            fullGameUI.enabled = true;
            arcadeGameManager.enabled = false;
        }
    }

    void activateGameObjects () {
    }

    public void ballConnected (string hitTag) {
        // A hit-wicket overrides whatever the ball hit: it is reported as "Stumps", with the out
        // type set before the call, which books the wicket.
        if (batsman.handleHitWicketException == true) {
            fullGameManager.currentOutType = OutType.HITWICKET;
            fullGameManager.ballConnected ("Stumps");
        } else {
            fullGameManager.ballConnected (hitTag);
        }
    }

    public void instanceEnd () {
        fullGameManager.endOf_NPC_Anims ();
    }

    public void resumeFirstBallPause () {
        fullGameManager.resumeFirstBallPause ();
    }

    void collectGarbage () {
        Debug.Log ("Garbage Collect");
        System.GC.Collect ();
    }

    public enum GameModes {
        REWARDS_MODE,
        CAREER_MODE,
        CHAMPIONS_TROPHY,
        EVENTS,
        KARTOON_KART,
        CLRC
    }
}
