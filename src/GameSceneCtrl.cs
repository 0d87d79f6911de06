/*
 * Decides at startup which half of the scene runs. The static sceneState, read in Awake, either
 * activates and initialises the menu side (uiScenesCtrl) or the fighting side (scenesInit), and
 * deactivates the other. Awake also records the instance for GetInstance.
 */
using UnityEngine;

public class GameSceneCtrl : MonoBehaviour {
    public ScenesInit scenesInit;
    public UISceneCtrl uiScenesCtrl;
    public static SceneState sceneState = SceneState.ForUI;
    private static GameSceneCtrl instance;

    public static GameSceneCtrl GetInstance() {
        return instance;
    }

	void Awake () {
        instance = this;
        Init();
	}
    public void Init() {
        switch (sceneState) {
            case SceneState.ForUI:
                this.scenesInit.gameObject.SetActiveRecursively(false);
                this.uiScenesCtrl.gameObject.SetActiveRecursively(true);
                uiScenesCtrl.Init();
            break;
            case SceneState.ForFighting:
                this.scenesInit.gameObject.SetActiveRecursively(true);
                this.uiScenesCtrl.gameObject.SetActiveRecursively(false);
                scenesInit.Init();
            break;
        }
    }
}
