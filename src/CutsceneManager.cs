using System.Collections;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Plays the new-batsman cutscene after a wicket: the striker model, dressed as the batsman who
/// is out, walks off; the non-striker model, dressed as the new batsman, walks in; the camera
/// follows its out path. When it ends or is skipped, the cutscene UI goes and
/// FullGameManager.resumeFromNewBatsmanCutscene bowls on (its next delivery dresses both models
/// as the real pair again).
/// </summary>
public class CutsceneManager : MonoBehaviour
{
    public static CutsceneManager instance;

    /// <summary>
    /// Set when an interstitial closes; Update then restarts the game clock that
    /// GameOver_UI stopped for the ad.
    /// </summary>
    public bool isInterstitalClosed;

    public bool isCutscenePlaying;
    /// <summary>
    /// Counts cutscenes, so the timer of a skipped one cannot end a later one.
    /// </summary>
    int cutsceneNumber;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (isInterstitalClosed)
        {
            isInterstitalClosed = false;
            Time.timeScale = 1f;
        }
    }

    /// <summary>
    /// FullGameManager.callNextBatsman passes the batsman who is out.
    /// </summary>
    public void changeBatsmanAppearance(TeamPlayer player)
    {
        KitColor.instance.setBatsmanFeatures(player);
    }

    /// <summary>
    /// FullGameManager.callNextBatsman passes the new batsman.
    /// </summary>
    public void changeNonStrikerAppearance(TeamPlayer player)
    {
        KitColor.instance.setNonStrikerFeatures(player);
    }

    public void playBatsmanOutCutscene()
    {
        FullGameUI.instance.showCutsceneUI(true);
        FullGameManager.instance.batsman1.playOutgoingCutscene();
        FullGameManager.instance.nonStriker1.playIncomingCutscene();
        FullGameManager.instance.camera2.playerOutAnimation();
        isCutscenePlaying = true;
        cutsceneNumber++;
        StartCoroutine(waitForCutsceneEnd(cutsceneNumber));
    }

    IEnumerator waitForCutsceneEnd(int number)
    {
        yield return new WaitForSeconds(FullGameManager.instance.camera2.outCutsceneDuration);
        if (isCutscenePlaying && number == cutsceneNumber)
        {
            endCutscene();
        }
    }

    /// <summary>
    /// The back key's handler on the CUTSCENE screen.
    /// </summary>
    public void skipCutscene()
    {
        if (isCutscenePlaying)
        {
            DOTween.Kill("cutsceneCam", false);
            endCutscene();
        }
    }

    void endCutscene()
    {
        isCutscenePlaying = false;
        FullGameManager.instance.batsman1.playIdle();
        FullGameManager.instance.nonStriker1.playIdle();
        // The UI goes first: hiding it sets MAIN_GAME, and the next delivery may set another
        // screen (the over-change board) straight away.
        FullGameUI.instance.showCutsceneUI(false);
        FullGameManager.instance.resumeFromNewBatsmanCutscene();
    }
}
