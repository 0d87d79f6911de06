/*
 * Holds the scene's screen objects in public fields and hands itself out through a static handle
 * that Awake sets. HandleMessage turns a UI_Manage_Message into a Show call on one screen.
 */
using UnityEngine;

/// <summary>The scene's screens; opens the screen a message names.</summary>
public class UI_Manage : MonoBehaviour
{
	/// <summary>
	/// The last UI_Manage to wake sets this, and GetInstance returns null until one has.
	/// </summary>
	private static UI_Manage instance;

	public UI_GameLoading uiGameLoading;
	public UI_CoinAndDiamond uiCoinAndDiamond;
	public UI_Fighting_Creator uiFightingCreator;
	public UI_Store_Creator uiStoreCreator;
	public UI_SevenDayAndLimitedBuy_Creator uiSevenDayAndBuyCreator;
	public UI_FightingLevels_Creator uiFightingLevelsCreator;
	public UI_FightingReady_Creator uiFightingReadyCreator;
	public UI_Role_Creator uiRoleCreator;
	public UI_WeaponMain_Creator uiWeaponMainCreator;
	public UI_Achievement_Creator uiAchievementCreator;
	public UI_LimitedTimeBuy_Creator uiLimitedTimeBuyCreator;
	public UI_MainMenu_Creator uiMainMenuCreator;

	void Awake()
	{
		instance = this;
	}

	public static UI_Manage GetInstance()
	{
		return instance;
	}

	public void HandleMessage(UI_Manage_Message message)
	{
		switch (message)
		{
		// Show activates the screen's object and then turns on its buttons.
		case UI_Manage_Message.UMM_FightingLevels_Show:
			uiFightingLevelsCreator.Show();
			break;
		case UI_Manage_Message.UMM_MainMenu_Show:
			uiMainMenuCreator.Show();
			break;
		case UI_Manage_Message.UMM_WeaponMain_Show:
			uiWeaponMainCreator.Show();
			break;
		case UI_Manage_Message.UMM_Role_Show:
			uiRoleCreator.Show();
			break;
		// The bundles message opens the LimitedTimeBuy screen, whose name differs from the
		// message's.
		case UI_Manage_Message.UMM_Bundles_Show:
			uiLimitedTimeBuyCreator.Show();
			break;
		}
	}
}
