/*
 * Tracks tutorial progress in static state. Start turns tutorial mode on only for one saved battle
 * level ID and resets the stage to the first. SetNextStage then steps through the enum in order,
 * and reaching Over sends CenterOnButton.All_Recover to the fight UI.
 */
using UnityEngine;

public class TutorialStageControl : MonoBehaviour {
    private static bool isTutorialing = false;
    private static TutorialStage currentStage;

    void Start() {
        isTutorialing = (GameDataSave.ReadCurrentBattleLevelID() == 50101001);
        SetCurrentStage(TutorialStage.Stage1_GenerateCombineAttack);
    }

    public static void SetCurrentStage(TutorialStage tutorialStage) {
        currentStage = tutorialStage;
        if (currentStage == TutorialStage.Over) {
            UI_Manage.GetInstance().uiFightingCreator.SetCurrentEnableButtonTutorial(CenterOnButton.All_Recover);
        }
    }
    public static void SetNextStage() {
        if (currentStage == TutorialStage.Over) {
            return;
        }
        // Relies on consecutive enum values: the stage just before Over steps into Over, and calls
        // after that return early.
        SetCurrentStage((TutorialStage)((int)currentStage + 1));
    }
    public static TutorialStage GetCurrentStage() {
        return currentStage;
    }
    public static bool IsTutorial() {
        return isTutorialing;
    }
    public static bool TutorialFinished() {
        return currentStage == TutorialStage.Over;
    }
    public static void SetFlurry() {
        AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.Step, (int)currentStage);
    }
}
