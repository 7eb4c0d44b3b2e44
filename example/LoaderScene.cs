// The loader scene, loaded first: MainMenuLoader with its permission popup, and the objects kept across
// scenes (PlayerManager, StaticStates with the Team_SquadList it builds its season with).
// "LoadingScreen" is the one loader scene the code names (StaticStates loads it); the persistent objects'
// duplicate checks are there for this scene being loaded again.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class LoaderScene
{
    public const string name = "LoadingScreen";

    public static void register() { SceneManager.registerScene(name, build); }

    static void build()
    {
        SceneKit.begin();
        SceneKit.get<PlayerManager>();
        StaticStates states = SceneKit.get<StaticStates>();
        SceneKit.get<Team_SquadList>().transform.SetParent(states.transform);

        MainMenuLoader loader = SceneKit.get<MainMenuLoader>();
        loader.permissionPopupOkButton.transform.SetParent(loader.permissionPopupPanel.transform);
        loader.permissionPopupOkButton.onClick.AddListener(loader.permissionPopUpOk);
        loader.permissionPopupPanel.SetActive(false);
        SceneKit.finish();
    }
}
