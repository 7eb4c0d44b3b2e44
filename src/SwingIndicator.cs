using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The swing assist button and its on-screen arrow. One activation is allowed per delivery; each
/// takes one item from StoreManager's swing assist balance and shows which way the current
/// delivery swings (FullGameManager.deliveryStruct), as the batsman sees it. The button's look and
/// count follow the balance on every reset, as BounceIndicator1 does for the bounce assist.
/// </summary>
public class SwingIndicator : MonoBehaviour
{
    public PowerupManager_UI powerupManager_UI;

    /// <summary>
    /// True from a successful showSwingIndicator until resetSwingAssist; PowerupManager_UI keeps
    /// the button in view at the release while it is true.
    /// </summary>
    public bool isSwingAssistActive;
    public bool isBatsmanRightHanded = true;

    public GameObject swingLeftArrow;
    public GameObject swingRightArrow;
    public GameObject swingStraightArrow;

    public Button swingIndicatorButton;
    public Image swingIndicatorBG;
    public Image swingIndicatorIcon;
    /// <summary>
    /// Background at index 0, icon at index 1.
    /// </summary>
    public Sprite[] swingIndicatorSpritesActive;
    public Sprite[] swingIndicatorSpritesNormal;
    public Text swingIndicatorCount;

    /// <summary>
    /// The view of a left-handed batsman is mirrored, so his left and right swap.
    /// </summary>
    public void setBatsmanSide(bool isBatsmanRightHanded)
    {
        this.isBatsmanRightHanded = isBatsmanRightHanded;
    }

    /// <summary>
    /// The swing assist button's handler. Further calls do nothing until resetSwingAssist runs.
    /// </summary>
    public void showSwingIndicator()
    {
        if (isSwingAssistActive == false)
        {
            isSwingAssistActive = true;

            // 2 is the swing assist's sprite in the notification.
            FullGameUI.instance.showPowerupActivatedNotification(2);
            this.gameObject.SetActive(true);

            // A delivery missing from the table shows no arrow; the item is still taken.
            DeliveryStruct delivery;
            if (FullGameManager.instance.deliveryStruct.TryGetValue(FullGameManager.instance.deliveryNumber, out delivery))
            {
                string direction = delivery.swingDirection;
                if (!isBatsmanRightHanded)
                {
                    if (direction == "left")
                        direction = "right";
                    else if (direction == "right")
                        direction = "left";
                }
                swingLeftArrow.SetActive(direction == "left");
                swingRightArrow.SetActive(direction == "right");
                swingStraightArrow.SetActive(direction == "straight");
            }

            consumeSwingIndicator();
            powerupManager_UI.event_Powerup("Swing_assist");
        }
    }

    /// <summary>
    /// Called by FullGameManager before every delivery: hides the arrow, reopens activation and
    /// picks the button's look from the balance (off when it is 0).
    /// </summary>
    public void resetSwingAssist()
    {
        swingLeftArrow.SetActive(false);
        swingRightArrow.SetActive(false);
        swingStraightArrow.SetActive(false);
        this.gameObject.SetActive(false);
        isSwingAssistActive = false;

        updateSwingIndicatorCount();
        if (StoreManager.GetBalance(StoreManager.SWING_ASSIST_ITEM_ID) > 0)
        {
            swingIndicatorNormalState();
        }
        else
        {
            // interactable is set after the normal state, which turns it on.
            swingIndicatorNormalState();
            swingIndicatorButton.interactable = false;
        }
    }

    void swingIndicatorNormalState()
    {
        swingIndicatorButton.interactable = true;
        swingIndicatorBG.sprite = swingIndicatorSpritesNormal[0];
        swingIndicatorIcon.sprite = swingIndicatorSpritesNormal[1];
    }

    void consumeSwingIndicator()
    {
        StoreManager.Take(StoreManager.SWING_ASSIST_ITEM_ID, 1);
        swingIndicatorBG.sprite = swingIndicatorSpritesActive[0];
        swingIndicatorIcon.sprite = swingIndicatorSpritesActive[1];
        updateSwingIndicatorCount();
    }

    void updateSwingIndicatorCount()
    {
        swingIndicatorCount.text = StoreManager.GetBalance(StoreManager.SWING_ASSIST_ITEM_ID).ToString();
    }
}
