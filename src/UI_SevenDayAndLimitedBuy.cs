using UnityEngine;

/// <summary>
/// The seven-day and limited-buy panel: shown and hidden with its object, its buttons on or off
/// together, and the balances on its labels.
/// </summary>
public class UI_SevenDayAndLimitedBuy : MonoInstance<UI_SevenDayAndLimitedBuy>, UIBase
{
	public UIButton[] buttons = new UIButton[0];
	public UILabel uiLabelCoin;
	public UILabel uiLabelDiamond;

	public void Show()
	{
		gameObject.SetActiveRecursively(true);
		UpdateMoney();
		EnableButtons();
	}

	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}

	public void UpdateMoney()
	{
		uiLabelCoin.text = GameDataSave.ReadGoldNumber().ToString();
		uiLabelDiamond.text = GameDataSave.ReadDiamondNumber().ToString();
	}

	public void EnableButtons()
	{
		UI_ScreenCreator.SetButtons(buttons, true);
	}

	public void DisableButtons()
	{
		UI_ScreenCreator.SetButtons(buttons, false);
	}

	public bool IsShowing()
	{
		return gameObject.active == true;
	}
}
