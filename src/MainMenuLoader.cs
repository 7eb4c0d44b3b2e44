/*
 * Preloads the MainMenu scene in the background and holds its activation until the permission
 * popup is accepted. On the first session the popup always appears and a first-launch analytics
 * event is sent. Later sessions show the popup only when one of four Android permissions is
 * missing, and otherwise accept at once. permissionPopUpOk is the point that releases the scene,
 * and it disables the OK button so that back-key and button presses cannot repeat it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using SydaTec;
using SydaTec.NAZARASDK;
public class MainMenuLoader : MonoBehaviour {

    public GameObject permissionPopupPanel;
    public Button permissionPopupOkButton;

    public AsyncOperation async;
    // Use this for initialization
    void Start () {
        async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("MainMenu");
        // With activation held, the scene keeps loading but does not replace this one until
        // allowSceneActivation is set true.
        async.allowSceneActivation = false;

        permissionPopupOkButton.interactable = true;

        if (PlayerManager.instance.sessionNumber == 1)
        {
            checkForPermissions(true);
            event_Firstlaunch_Splash_Screen_Open();
            event_Firstlaunch_User();
        }
        else
        {
            checkForPermissions(false);
        }

    }

    private void Update()
    {
        // The back key only accepts while the popup is visible and the OK button is still
        // interactable, so a second press after accepting does nothing.
        if (Input.GetKeyDown(KeyCode.Escape) && permissionPopupPanel.activeSelf && permissionPopupOkButton.IsInteractable())
        {
            permissionPopUpOk();
        }
    }

    public void checkForPermissions(bool firstRun)
    {
        if (firstRun)
        {
            permissionPopupPanel.SetActive(true);
            event_FirstPermissions("Popup shown");
        }
        else
        {
            // Any one missing permission out of the four shows the popup; with all four granted
            // the scene is released without user input.
            if(!Util.hasPermissionGranted("android.permission.READ_EXTERNAL_STORAGE") || !Util.hasPermissionGranted("android.permission.WRITE_EXTERNAL_STORAGE")
                || !Util.hasPermissionGranted("android.permission.RECORD_AUDIO") || !Util.hasPermissionGranted("android.permission.ACCESS_COARSE_LOCATION") )
            {
                permissionPopupPanel.SetActive(true);
            }
            else
                permissionPopUpOk();
        }
    }

    public void permissionPopUpOk()
    {
        // Disabling the button first blocks repeat calls from both Update and the button itself.
        permissionPopupOkButton.interactable = false;
        NSDK.instance.permissionPopUpOk();
        async.allowSceneActivation = true;
       
    }

    public void hidePermisisonPopUp()
    {
        permissionPopupPanel.SetActive(false);
    }

    /// <summary>
    /// Called only from Start, on the first session.
    /// </summary>
    public void event_Firstlaunch_Splash_Screen_Open()
    {
        Dictionary<string, string> props = new Dictionary<string, string>();
        props.Add("game_Date", Util.getCurrentDate());
        props.Add("game_Version", Util.getAppVersion());
        props.Add("user_id", Util.getUserId());
        Analytics.TDLogEvent("Firstlaunch_Splash_Screen_Open", props);
    }

    public void event_Firstlaunch_User()
    {
        
    }

    public void event_FirstPermissions(string action)
    {
        
    }

}
