/*
 * Popup shown when the player runs out of energy or tokens, reached through the static instance
 * set in Awake. showOutOfResource stores the type and activates the GameObject. OnEnable then
 * saves and replaces the scene's current-screen value, and OnDisable cancels timers and restores
 * it. In energy mode a once-per-second timer closes the popup as soon as LivesManager allows play,
 * and a rewarded video can refill two lives when wasVideoCompletedForLife turns true. Each opening
 * and each video outcome is logged through event_OutOfResource.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using LitJson;
using SydaTec;
using SydaTec.NAZARASDK;

public class OutOfResource_UI : MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake, so it points at the most recently awakened popup.
    /// </summary>
    public static OutOfResource_UI instance;

    public LivesManager lm;
    public VIPStore_UI vipStore_UI;
    public Text headerText;
    public Image icon;
    public Sprite noEnergySprite;
    public Sprite noCashSprite;
    public Text message;
    public Button watchVideoButton;

    public MessageType msgType;
    /// <summary>
    /// Starts at 1 and rises on each energy opening; token openings leave it unchanged.
    /// </summary>
    private int numberOfTimesOutOfResourceShown = 1;

    /// <summary>
    /// Read from the game config key "outOfEnergyInterval" when NSDK is initialised, and otherwise
    /// set to 2.
    /// </summary>
    public int offerInterval;

    /// <summary>
    /// Public, so code outside this class can set it when a video finishes; Update acts on it in
    /// the next frame it runs.
    /// </summary>
    public bool wasVideoCompletedForLife;

    /// <summary>
    /// These hold the screen values saved in updateCurrentScreen and put back in
    /// restorePreviousCurrentScreen.
    /// </summary>
    private MainMenu.PossibleMainMenuGameScreen tempMainMenuGameScreen;
    private FullGameUI.PossibleGameSceneScreens tempGameSceneScreens;
    public enum MessageType
    {
        ENERGY,
        CASH
    };

    void Awake()
    {
        instance = this;
    }
    void updateOfferInterval()
    {
        if(NSDK.isNsdkInit) {
            JsonData config;
            config = JsonMapper.ToObject(AppConfig.getGameConfigString());
            // int.Parse needs the config value to be a whole number, and a non-numeric value
            // throws.
            offerInterval = int.Parse(config["outOfEnergyInterval"].ToString());
        }
        else
        {
            offerInterval = 2;
        }
    }

    public void showOutOfResource(MessageType msgType)
    {
        // msgType must be set before SetActive, because OnEnable reads it to pick the energy or
        // token layout; if the popup is already active, OnEnable does not run again.
        this.msgType = msgType;
        gameObject.SetActive(true);
        // Energy is logged as "Energy" and cash as "Token".
        event_OutOfResource("Shown", (msgType == MessageType.ENERGY) ? "Energy" : "Token");
    }

    public void closeOutOfResource()
    {
        gameObject.SetActive(false);
    }

    void checkIfVideoAdAvailable()
    {
        if (NSDK.instance.isVideoAvailable())
        {
            watchVideoButton.transition = Selectable.Transition.SpriteSwap;
            watchVideoButton.interactable = true;
            event_OutOfResource("VideoAd_Loaded", "Energy");
        }
        else
        {
            // With no video ready the button is disabled and switches to colour-tint transitions.
            watchVideoButton.transition = Selectable.Transition.ColorTint;
            watchVideoButton.interactable = false;
            event_OutOfResource("VideoAd_NotLoaded", "Energy");
        }
            
    }

    /*OUT OF ENERGY DEALS*/
    public void onClickWatchVideoForLife()
    {
        wasVideoCompletedForLife = false;
        event_OutOfResource("Video_click", "Energy");
        // The flag is cleared before the video, so a true value left from an earlier video cannot
        // credit lives.
        NSDK.instance.ShowVideo();
    }

    void OnEnable()
    {
        updateCurrentScreen();
        updateOfferInterval();
        // Cash mode shows fixed text and hides the video button. Energy mode starts a repeating
        // updateTimeLeft with zero delay, so the message is filled at once and the popup may close
        // straight away if lives have already refilled.
        if(msgType == MessageType.CASH)
        {
            message.text = "You are out of Tokens.\nPlay more to get more Tokens.";
            headerText.text = "OUT OF TOKENS";
            icon.sprite = noCashSprite;
            watchVideoButton.gameObject.SetActive(false);
        }
        else
        {
            // Update the timer after every second
            InvokeRepeating("updateTimeLeft", 0f, 1f);

            headerText.text = "OUT OF ENERGY";
            icon.sprite = noEnergySprite;

            watchVideoButton.gameObject.SetActive(true);
            checkIfVideoAdAvailable();

            wasVideoCompletedForLife = false;
            numberOfTimesOutOfResourceShown++;
        }
    }

    void OnDisable()
    {
        // Stops the updateTimeLeft timer, so it does not keep firing while the popup is hidden.
        CancelInvoke();
        restorePreviousCurrentScreen();
    }

    void Update()
    {
        if (wasVideoCompletedForLife)
        {
            wasVideoCompletedForLife = false;
            // Each completed video credits two lives, and the flag is cleared first so this runs
            // once per video.
            lm.refillMutipleLives(2);
            event_OutOfResource("Video_EnergyCredited", "Energy");
            closeOutOfResource();
        }
    }

    private void updateTimeLeft()
    {
        // Closing here deactivates the popup, and OnDisable then stops this timer.
        if (lm.canPlay())
        {
            closeOutOfResource();
        }
        else
        {
            message.text = "You are out of Energy.\nGet more in " + lm.getTimeLeftMsg();
        }
    }

    void updateCurrentScreen()
    {
        Scene currentScene = SceneManager.GetActiveScene();

        if (currentScene.name == "MainMenu")
        {
            // The current screen is saved only when the singleton exists; otherwise the stored
            // value keeps whatever it held before.
            if(MainMenu.instance != null)
            {
                tempMainMenuGameScreen = MainMenu.instance.currentGameScreen;
                MainMenu.instance.currentGameScreen = MainMenu.PossibleMainMenuGameScreen.OUT_OF_RESOURCE;
            }
            
        }
        else if (SceneManager.GetActiveScene().name == "Arcade-V1")
        {
            if (FullGameUI.instance != null)
            {
                tempGameSceneScreens = FullGameUI.instance.currentGameScreen;
                FullGameUI.instance.currentGameScreen = FullGameUI.PossibleGameSceneScreens.OUT_OF_RESOURCE;
            }
        }
    }

    void restorePreviousCurrentScreen()
    {
        Scene currentScene = SceneManager.GetActiveScene();

        if (currentScene.name == "MainMenu")
        {
            if (MainMenu.instance != null)
            {
                Debug.Log("RESRTORING FROM - " + this.GetType().Name + "  " + System.Reflection.MethodInfo.GetCurrentMethod().Name);
                // Restores whatever updateCurrentScreen saved, chosen by the scene that is active
                // when the popup is disabled.
                MainMenu.instance.currentGameScreen = tempMainMenuGameScreen;
            }

        }
        else if (SceneManager.GetActiveScene().name == "Arcade-V1")
        {
            if (FullGameUI.instance != null)
            {
                FullGameUI.instance.currentGameScreen = tempGameSceneScreens;
            }
        }
    }

    /*ANALYTICS*/
    public void event_OutOfResource(string action, string resourceName)
    {
        Dictionary<string, string> props = new Dictionary<string, string>();
        props.Add("Game_Date", Util.getCurrentDate());
        props.Add("Game_Time", Util.getCurrentTime());
        props.Add("Game_Version", Util.getAppVersion());
        props.Add("User_id", Util.getUserId());
        props.Add("Resource", resourceName);
        props.Add("Action", action);
        props.Add("Lifetime_Session_Number", Util.getLifeTimeSessionNumber().ToString());
        props.Add("Lifetime_Day", Util.getLifeTimeDay().ToString());
        props.Add("Currency", StoreManager.GetBalance(StoreManager.COINS_ITEM_ID).ToString());
        // The same property set goes to both analytics calls under the name "OutOfResource".
        Analytics.TDLogEvent("OutOfResource", props);
        Analytics.FlurryLogEvent("OutOfResource", props);
    }
}
