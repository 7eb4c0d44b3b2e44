/*
 * Keeps one persistent stadium rig across scenes and shows the venue for the current match. Start
 * hides every stadium, then turns on the home ground or the one mapped from the opponent's short
 * name. The class can also turn the stadium around, switch between the right-handed and
 * left-handed banner sets, and mirror the texture of the scaled ads. Choosing a venue reads the
 * FullGameManager instance, so that instance must exist when Start runs.
 */
using UnityEngine;
using InAudioSystem;
using CoreGameKit;
using UnityEngine.SceneManagement;

public class StadiumManager : MonoBehaviour {

    public static StadiumManager instance;

    public GameObject[] stadiums;

    public GameObject[] adsRighty;
    public GameObject[] adsLefty;

    [Header ("Scale Change Ads")]
    public MeshRenderer[] plakcAds;

    /// <summary>
    /// Persistent singleton: a duplicate from a reloaded scene destroys itself, and the surviving
    /// stadium is carried across scenes and set again for the new match once its scene has started.
    /// </summary>
    private void Awake () {
        if (instance == null) {
            instance = this;
            DontDestroyOnLoad (gameObject);
        } else {
            // Start is private, but Invoke finds it by name. The zero delay defers the call
            // instead of running it during this Awake.
            instance.Invoke ("Start", 0f);
            DestroyImmediate (gameObject);
        }
        // The right-handed banner set is shown at the start.
        invertBanners (true);
    }

    void Start () {

        // Hiding all stadiums first leaves exactly one active, even when the surviving rig still
        // shows the previous match's venue.
        deactivateAllStadiums ();
        setCorrectStadium ();

    }

    void deactivateAllStadiums () {
        foreach (GameObject stadium in stadiums) {
            stadium.SetActive (false);
        }
    }

    void setCorrectStadium () {
        if (FullGameManager.instance.gameLevel.isMatchHomeGame) {
            // Index 12 is the home ground, so the array needs at least 13 entries.
            stadiums[12].SetActive (true);
        } else {
            setCorrectStadiumSwitch (FullGameManager.instance.opponentTeam.ShortName);
        }
    }

    void setCorrectStadiumSwitch (string shortName) {

        switch (shortName) {

            case "DEL":
                stadiums[0].SetActive (true);
                break;
            case "PUN":
                stadiums[1].SetActive (true);
                break;
            case "KOL":
                stadiums[2].SetActive (true);
                break;
            case "MUM":
                stadiums[3].SetActive (true);
                break;
            case "SRH":
                stadiums[4].SetActive (true);
                break;
            case "PUNE":
                stadiums[5].SetActive (true);
                break;
            case "GUJ":
                stadiums[6].SetActive (true);
                break;
            case "KER":
                stadiums[7].SetActive (true);
                break;
            case "DC":
                stadiums[8].SetActive (true);
                break;
            case "PW":
                stadiums[9].SetActive (true);
                break;
            case "CSK":
                stadiums[10].SetActive (true);
                break;
            case "RR":
                stadiums[11].SetActive (true);
                break;
            default:

                // An unknown short name falls back to the same stadium as RR.
                stadiums[11].SetActive (true);
                break;
        }
    }

    public void rotateStadium () {
        // This is a half turn about the vertical axis; calling it twice restores the original
        // facing.
        transform.Rotate (0, 180, 0);
    }

    /// <summary>
    /// Exactly one banner set is shown. True shows the right-handed ads and hides the left-handed
    /// ones, and false does the reverse. A null array is skipped.
    /// </summary>
    public void invertBanners (bool isBatsmanRightHanded) {
        rightyAdStatus (isBatsmanRightHanded);
        leftyAdStatus (!isBatsmanRightHanded);
    }

    void rightyAdStatus (bool status) {
        if (adsRighty != null) {
            foreach (GameObject rightyAd in adsRighty) {
                rightyAd.SetActive (status);
            }
        }
    }
    void leftyAdStatus (bool status) {
        if (adsLefty != null) {
            foreach (GameObject leftyAd in adsLefty) {
                leftyAd.SetActive (status);
            }
        }
    }

    /// <summary>
    /// True restores the normal texture scale. False sets x to -1, which mirrors each ad's texture
    /// horizontally.
    /// </summary>
    void adjustPlakcAds (bool status) {
        if (status) {
            foreach (MeshRenderer plakcAd in plakcAds) {
                plakcAd.material.mainTextureScale = new Vector2 (1, 1);

            }
        } else {
            foreach (MeshRenderer plakcAd in plakcAds) {
                plakcAd.material.mainTextureScale = new Vector2 (-1, 1);
            }

        }
    }

    public void startFireworksShow () {
    }

    /// <summary>
    /// This only logs a warning when the new scene is the main menu or the arcade scene.
    /// </summary>
    void onNewSceneChanged (Scene origScene, Scene newScene) {
        if (newScene.name == "MainMenu") {
            Debug.LogWarning ("MAIN MENU SCENE LOADED");
        }
        if (newScene.name == "Arcade-V1") {
            Debug.LogWarning ("ARCADE SCENE LOADED");
        }
    }

    void setStadiumColor () {
    }

    void setPitch () {
        PitchType pitch = StaticStates.instance.currentSeason.currentTournament.matchPitchType;

        if (pitch == PitchType.Normal_Pitch) {
        } else if (pitch == PitchType.Dusty_Pitch) {
        }
    }

    void setSkyBox () {
        MatchTime time = StaticStates.instance.currentSeason.currentTournament.matchTime;

        if (time == MatchTime.DAY) {
        }
    }

    void activateDeactivateComponents (GameObject target, bool status) {
        target.SetActive (status);
    }
}
