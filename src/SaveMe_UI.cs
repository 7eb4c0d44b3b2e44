using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The extra-life panel shown after the dismissal that ends the innings. The life is bought with
/// coins: the price doubles with each offer in the match (reviveBasePrice, then twice that, four
/// times, ...), as ArcadeGameManager prices its revive. A rewarded video is the other way, offered
/// only on the first offer and only when a video is available. Granting goes through
/// FullGameManager.getExtraLife, declining through acceptDefeatCoroutineCaller.
/// </summary>
public class SaveMe_UI : MonoBehaviour
{
    public static SaveMe_UI instance;

    /// <summary>
    /// Set when a rewarded video has been watched to the end; FullGameUI checks it when the app
    /// comes back from the video (VIDEO_AD screen).
    /// </summary>
    public bool wasVideoCompleted;
    /// <summary>
    /// True once "No" was tapped; from then on the back key accepts defeat.
    /// </summary>
    public bool noButtonInteracted;

    public int reviveBasePrice = 1;
    public int requiredCoins;
    int extraLifePanelCount;
    int coinsReviveCount;
    int videoReviveCount;

    public Button coinsReviveButton;
    public Button videoReviveButton;
    public Text requiredCoinsText;
    public Text coinBalanceText;
    /// <summary>
    /// The "accept defeat" confirmation that "No" brings up.
    /// </summary>
    public GameObject acceptDefeatConfirm;

    public Image umpireImage;
    public Sprite umpireNormal;
    public Sprite umpireDecisionCancel;
    public Sprite umpireDecisionContinue;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Called through FullGameUI.showExtraLifePanel.
    /// </summary>
    public void showExtraLifePanel()
    {
        extraLifePanelCount++;
        noButtonInteracted = false;
        wasVideoCompleted = false;

        requiredCoins = reviveBasePrice * (int)Mathf.Pow(2f, extraLifePanelCount - 1);
        requiredCoinsText.text = requiredCoins.ToString();
        int balance = StoreManager.GetBalance(StoreManager.COINS_ITEM_ID);
        coinBalanceText.text = balance.ToString();
        coinsReviveButton.interactable = balance >= requiredCoins;
        videoReviveButton.interactable = NSDK.instance.isVideoAvailable() && videoReviveCount == 0 && extraLifePanelCount == 1;

        acceptDefeatConfirm.SetActive(false);
        umpireImage.sprite = umpireNormal;
        Camera.main.gameObject.GetComponent<BoxBlur>().activateBoxBlur(2, 4);
        gameObject.SetActive(true);
        FullGameUI.instance.currentGameScreen = FullGameUI.PossibleGameSceneScreens.SAVE_ME;
    }

    public void onClickReviveWithCoins()
    {
        // The button is off while a decision plays out, so a second tap takes nothing.
        if (coinsReviveButton.interactable && StoreManager.GetBalance(StoreManager.COINS_ITEM_ID) >= requiredCoins)
        {
            StoreManager.Take(StoreManager.COINS_ITEM_ID, requiredCoins);
            coinBalanceText.text = StoreManager.GetBalance(StoreManager.COINS_ITEM_ID).ToString();
            coinsReviveCount++;
            FullGameManager.instance.event_GameAcceptDefeat("Cash_Revive");
            StartCoroutine(changeUmpireAndGrantLife());
        }
    }

    /// <summary>
    /// The life itself is granted by changeUmpireAndGrantLife once the video reports completion
    /// (wasVideoCompleted) and the app returns to the VIDEO_AD screen.
    /// </summary>
    public void onClickWatchVideo()
    {
        wasVideoCompleted = false;
        FullGameUI.instance.currentGameScreen = FullGameUI.PossibleGameSceneScreens.VIDEO_AD;
        NSDK.instance.ShowVideo();
    }

    public void onClickNo()
    {
        noButtonInteracted = true;
        acceptDefeatConfirm.SetActive(true);
    }

    /// <summary>
    /// The umpire's decision is reversed for a second, then the innings goes on.
    /// getExtraLife closes the panel and the blur.
    /// </summary>
    public IEnumerator changeUmpireAndGrantLife()
    {
        coinsReviveButton.interactable = false;
        videoReviveButton.interactable = false;
        noButtonInteracted = false;
        if (wasVideoCompleted)
        {
            wasVideoCompleted = false;
            videoReviveCount++;
        }
        umpireImage.sprite = umpireDecisionCancel;
        yield return new WaitForSeconds(1f);
        FullGameUI.instance.currentGameScreen = FullGameUI.PossibleGameSceneScreens.MAIN_GAME;
        FullGameManager.instance.getExtraLife();
    }

    /// <summary>
    /// The confirmation's button, and the back key once "No" was tapped.
    /// </summary>
    public void extraLifeAcceptDefeat()
    {
        StartCoroutine(changeUmpireAndAcceptDefeat());
    }

    IEnumerator changeUmpireAndAcceptDefeat()
    {
        coinsReviveButton.interactable = false;
        videoReviveButton.interactable = false;
        noButtonInteracted = false;
        acceptDefeatConfirm.SetActive(false);
        umpireImage.sprite = umpireDecisionContinue;
        FullGameManager.instance.event_GameAcceptDefeat("Accept_Defeat");
        yield return new WaitForSeconds(1f);
        FullGameManager.instance.acceptDefeatCoroutineCaller(coinsReviveCount, videoReviveCount);
        Camera.main.gameObject.GetComponent<BoxBlur>().deactivateBoxBlur();
        gameObject.SetActive(false);
    }
}
