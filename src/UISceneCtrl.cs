/*
 * Drives the menu side after loading. Init marks the loading bar full and starts the random camera
 * motion. Update waits for the loading screen to report done, hides it once, and opens the menu
 * screen chosen by the static loadInterface.
 */
using UnityEngine;

public class UISceneCtrl : MonoBehaviour {
    /// <summary>
    /// Static, so it keeps its value across scene loads. It defaults to the level list, and
    /// GameSystemSetting sets MainMenu on the first start of the process.
    /// </summary>
    public static UIInterface loadInterface = UIInterface.GameLevel;
    public CameraMoveRandom cameraMoveRandom;
	public void Init () {
        UI_Manage.GetInstance().uiGameLoading.SetProgress(1.0f);
        cameraMoveRandom.SetCameraMoveRandom(new Vector3(0, 4, 0));
	}
    /// <summary>
    /// Latches after the first completed load, so the hide and screen switch run once per
    /// component.
    /// </summary>
    private bool DisabledGameLoading = false;
    private void Update() {
        if (DisabledGameLoading == true) {
            return;
        }
        if (UI_Manage.GetInstance().uiGameLoading.GetLoadingOver()) {
            DisabledGameLoading = true;
            UI_Manage.GetInstance().uiGameLoading.Hide(null);
            switch (loadInterface) {
                case UIInterface.GameLevel:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_FightingLevels_Show);
                    break;
                case UIInterface.MainMenu:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_MainMenu_Show);
                    break;
                // The three WeaponMain cases send the same message and differ only in the tab set
                // on UI_WeaponMain.ShowType beforehand; values not listed here only hide the
                // loading screen.
                case UIInterface.WeaponMain_Equipments:
                    UI_WeaponMain.ShowType = ShowWeaponType.Equipment;
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_WeaponMain_Show);
                    break;
                case UIInterface.WeaponMain_Gems:
                    UI_WeaponMain.ShowType = ShowWeaponType.Gems;
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_WeaponMain_Show);
                    break;
                case UIInterface.WeaponMain_potion:
                    UI_WeaponMain.ShowType = ShowWeaponType.Potion;
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_WeaponMain_Show);
                    break;
                case UIInterface.Role:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Role_Show);
                    break;
                case UIInterface.GiftPack:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Bundles_Show);
                    break;
            }
        }
    }
}
