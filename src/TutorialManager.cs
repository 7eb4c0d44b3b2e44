/*
 * Runs a two-step tapping tutorial. startIdle takes the level, ball and over counts and decides
 * whether this ball needs a left or a right instruction. If so, it hides both buttons, subscribes
 * to the batsman's tap event and starts a coroutine. After a delay, the coroutine shows the text,
 * an arrow and only the button to press, then freezes game time. The matching tap restores time
 * and resets everything through showButtonsInDefaultCondition, which Start and startIdle also call
 * first.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;

public class TutorialManager : MonoBehaviour {

    public GameObject powerupHolder;
    public GameObject TutorialParent;
    public GameObject leftButton;
    public GameObject rightButton;
    public Text instructionTextField;
    public RectTransform instructionBox;
    public RectTransform arrowImage;
    public Tweener arrowTween;

    void Start () {
        showButtonsInDefaultCondition ();

        // After the reset shows them, both buttons start hidden until a tutorial step reveals one.
        if (rightButton.activeSelf)
            rightButton.SetActive (false);
        if (leftButton.activeSelf)
            leftButton.SetActive (false);
    }

    public void startIdle (int gameLevelNumber, int ballNumber, int oversCompleted) {

        showButtonsInDefaultCondition ();

        if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE) {
            if (PlayerManager.instance.saveObject.rewardModeSessionNumber == 1) {
                // Only the first rewards session gets the tutorial, and the powerup holder is
                // hidden during it. Ball 0 of the first over teaches the left tap and ball 3
                // teaches the right tap.
                powerupHolder.SetActive (false);
                if (oversCompleted == 0 && ballNumber == 0) {
                    rightButton.SetActive (false);
                    leftButton.SetActive (false);
                    StartCoroutine (showInstruction (2.2f, "TAP\nto hit the ball left", new Vector2 (173f, 6f), true, new Vector2 (-190f, 10f), new Vector3 (1f, 1f, 1f), leftButton));
                    BatsmanController.left_UI_Tapped += correctUIButtonPressed;
                }
                if (oversCompleted == 0 && ballNumber == 3) {
                    rightButton.SetActive (false);
                    leftButton.SetActive (false);
                    // The right step mirrors the left one: the box and arrow swap sides, and an x
                    // scale of -1 flips the arrow.
                    StartCoroutine (showInstruction (2.2f, "TAP\nto hit the ball right", new Vector2 (-173f, 6f), true, new Vector2 (190f, 10f), new Vector3 (-1f, 1f, 1f), rightButton));
                    BatsmanController.right_UI_Tapped += correctUIButtonPressed;
                }
            }
        } else {
            if (gameLevelNumber == 1) {
                // Outside rewards mode, only level 1 gets the tutorial, at balls 0 and 3 of the
                // over that matches the level's oversComplete.
                if (oversCompleted == FullGameManager.instance.gameLevel.oversComplete && ballNumber == 0) {
                    rightButton.SetActive (false);
                    leftButton.SetActive (false);
                    StartCoroutine (showInstruction (2.2f, "TAP\nto hit the ball left", new Vector2 (173f, 6f), true, new Vector2 (-190f, 10f), new Vector3 (1f, 1f, 1f), leftButton));
                    BatsmanController.left_UI_Tapped += correctUIButtonPressed;
                }
                if (oversCompleted == FullGameManager.instance.gameLevel.oversComplete && ballNumber == 3) {
                    rightButton.SetActive (false);
                    leftButton.SetActive (false);
                    StartCoroutine (showInstruction (2.2f, "TAP\nto hit the ball right", new Vector2 (-173f, 6f), true, new Vector2 (190f, 10f), new Vector3 (-1f, 1f, 1f), rightButton));
                    BatsmanController.right_UI_Tapped += correctUIButtonPressed;
                }
            }
        }

    }

    void showButtonsInDefaultCondition () {
        if (!rightButton.activeSelf)
            rightButton.SetActive (true);
        if (!leftButton.activeSelf)
            leftButton.SetActive (true);
        if (arrowTween != null && arrowTween.IsPlaying ())
            arrowTween.Kill ();

        TutorialParent.SetActive (false);
        // Removing a handler that is not subscribed does nothing, so this can run at any time. It
        // also makes the tap handler act at most once per step.
        BatsmanController.left_UI_Tapped -= correctUIButtonPressed;
        BatsmanController.right_UI_Tapped -= correctUIButtonPressed;
    }

    IEnumerator showInstruction (float delay, string instruction, Vector2 position, bool showArrowImage, Vector2 arrowPosition, Vector3 arrowScale, GameObject showGameObject) {
        // WaitForSeconds uses scaled time, so the delay runs out before time is frozen below.
        yield return new WaitForSeconds (delay);
        instructionTextField.text = instruction;
        instructionBox.anchoredPosition = position;
        if (showGameObject != null)
            showGameObject.SetActive (true);
        arrowImage.gameObject.SetActive (showArrowImage);
        if (showArrowImage) {
            arrowImage.anchoredPosition = arrowPosition;
            arrowImage.localScale = arrowScale;
        }
        if (!TutorialParent.activeSelf)
            TutorialParent.SetActive (true);
        // Gameplay stays frozen until the highlighted button is tapped.
        Time.timeScale = 0f;
    }

    public void correctUIButtonPressed () {
        // Taps are ignored while the instruction text is inactive in the hierarchy, and the
        // handler stays subscribed for a later tap.
        if (instructionTextField.gameObject.activeInHierarchy) {
            Time.timeScale = 1f;
            showButtonsInDefaultCondition ();
        }
    }
}
