/*
 * Shows one star objective of a level as text, with an optional tick or cross and colour. The
 * objective number comes from the GameObject's name: 1 to 3 select the star1 to star3 objective
 * fields, and any other number yields an empty message that counts as not achieved. On enable it
 * picks the level by scene: in MainMenu from MatchDetails_UI.gameLevel, except in EVENTS and
 * CHAMPIONS_TROPHY modes, and in Arcade-V1 from FullGameManager, in career mode only. The
 * inspector flags then choose between final ticks, live progress and coloured text, all judged by
 * FullGameManager.objectiveChecker.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Objective_UI : MonoBehaviour
{

    [Tooltip("FALSE in Main Menu scene, TRUE in others. Hence can be hard coded")]
    public bool showGutter;
    [Tooltip("TRUE in mid game screens to show current status of achievement, FALSE in MatchStart_UI. This includes showing ticks as well")]
    public bool showCompletionStatus;
    [Tooltip("TRUE only in GameOver_UI. This means current status will be shown")]
    public bool showOnlyTicks;
    [Tooltip("Completed is Green, Incomplete is red")]
    public bool showCompletionStatusInColor;
    [Tooltip("Valid only for main menu scene. Can be left blank for others")]
    public MatchDetails_UI matchDetailsUI;

    public GameObject gutterHolder;
    public Image tickCrossHolder;
    public Sprite successImage;
    public Sprite failImage;
    public Text objectiveMsg;
    public LevelMaker gameLevel;
    private int objectiveNumber;

    private void OnEnable()
    {
        Scene currentScene = SceneManager.GetActiveScene();

        // showGutter is overwritten here by scene, so its inspector value only matters in scenes
        // other than MainMenu and Arcade-V1.
        if (currentScene.name == "MainMenu")
        {
            showGutter = false;
            // Event and trophy modes leave the text and icons as they are.
            if(PlayerManager.instance.currentGame == PlayerManager.GameModes.EVENTS || PlayerManager.instance.currentGame == PlayerManager.GameModes.CHAMPIONS_TROPHY)
            {
                
            }
            else
            {
                // The name must be an integer string; "2" selects the second star objective.
                objectiveNumber = int.Parse(gameObject.name);
                do
                {
                    // matchDetailsUI must be assigned in the main menu scene, and the level comes
                    // from whatever showMatchDetails stored on that panel.
                    gameLevel = matchDetailsUI.gameLevel;
                    updateUI();
                } while (gameLevel == null);
            }

        }
        else if (SceneManager.GetActiveScene().name == "Arcade-V1")
        {
            showGutter = true;
            if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CAREER_MODE)
            {
                objectiveNumber = int.Parse(gameObject.name);
                do
                {
                    gameLevel = FullGameManager.instance.gameLevel;
                    updateUI();
                } while (gameLevel == null);
            }
        }
    }

    void updateUI()
    {
        // Sets the base statement first, because updateIntermediateStatus may append live progress
        // to it afterwards.
        objectiveMsg.text = getObjectivesInStatement().ToUpper();
        resolveTickMarkStatus();
       
    }
    void resolveTickMarkStatus()
    {
        if (showGutter)
        {
            gutterHolder.SetActive(true);
            objectiveMsg.alignment = TextAnchor.MiddleLeft;

            // showOnlyTicks takes priority over showCompletionStatus when both are set.
            if (showOnlyTicks)
            {
                updateCompletionStatus();
            }
            else if (showCompletionStatus)
            {
                //update intermediate status on images and in the message
                updateIntermediateStatus();

            }

            // Colour is applied after the tick handling and independently of which tick mode ran.
            if (showCompletionStatusInColor)
            {
                // Failure is red and success green.
                if (!wasObjectiveAchieved())
                {
                    objectiveMsg.color = Color.red;
                }
                else
                {
                    objectiveMsg.color = Color.green;
                }
            }
                
        }
        else
        {
            // Without the gutter the text is centred and no tick, progress or colour is applied.
            gutterHolder.SetActive(false);
            objectiveMsg.alignment = TextAnchor.MiddleCenter;
        }
    }

    void updateCurrentStatusOfObjective()
    {
        // Appends rather than replaces, so it relies on updateUI having reset the text just
        // before.
        objectiveMsg.text += " "+ getCurrentUpdateOnObjective();
    }
    void updateIntermediateStatus()
    {
        bool success = wasObjectiveAchieved();
        Debug.LogWarning(objectiveNumber.ToString() + "  achievement status "+ success);
        // An achieved objective shows a tick and keeps the plain statement; a pending one hides
        // the icon and appends the current progress instead.
        if (success)
        {
            tickCrossHolder.gameObject.SetActive(true);
            tickCrossHolder.sprite = successImage;
        }
        else
        {
            tickCrossHolder.gameObject.SetActive(false);
            updateCurrentStatusOfObjective();
        }
    }
    void updateCompletionStatus()
    {
        // In the final view a tick means achieved and a cross means otherwise; the holder's active
        // state is not changed here.
        tickCrossHolder.sprite = (wasObjectiveAchieved()) ? successImage : failImage;
    }
    bool wasObjectiveAchieved()
    {


        // Objective numbers outside 1 to 3 return false.
        if (objectiveNumber == 1)
        {
            return (FullGameManager.instance.objectiveChecker(gameLevel.star1_matchObjective, gameLevel.star1_matchObjectiveValue));
        }
        else if (objectiveNumber == 2)
        {
            return (FullGameManager.instance.objectiveChecker(gameLevel.star2_matchObjective, gameLevel.star2_matchObjectiveValue));
        }
        else if (objectiveNumber == 3)
        {
            return (FullGameManager.instance.objectiveChecker(gameLevel.star3_matchObjective, gameLevel.star3_matchObjectiveValue));
        }
        return false;
    }



    string getObjectivesInStatement()
    {
        if (objectiveNumber == 1)
        {
            return CommonMethods.getObjectivesInStatement(gameLevel.star1_matchObjective,gameLevel.star1_matchObjectiveValue);
        }
        else if (objectiveNumber == 2)
        {
            return CommonMethods.getObjectivesInStatement(gameLevel.star2_matchObjective, gameLevel.star2_matchObjectiveValue);
        }
        else if (objectiveNumber == 3)
        {
            return CommonMethods.getObjectivesInStatement(gameLevel.star3_matchObjective, gameLevel.star3_matchObjectiveValue);
        }
        else
            return string.Empty;
    }
    string getCurrentUpdateOnObjective()
    {
        if (objectiveNumber == 1)
        {
            return FullGameManager.instance.getCurrentUpdateOnObjective(gameLevel.star1_matchObjective, gameLevel.star1_matchObjectiveValue);
        }
        else if (objectiveNumber == 2)
        {
            return FullGameManager.instance.getCurrentUpdateOnObjective(gameLevel.star2_matchObjective, gameLevel.star2_matchObjectiveValue);
        }
        else if (objectiveNumber == 3)
        {
            return FullGameManager.instance.getCurrentUpdateOnObjective(gameLevel.star3_matchObjective, gameLevel.star3_matchObjectiveValue);
        }
        else
            return string.Empty;
    }
}
