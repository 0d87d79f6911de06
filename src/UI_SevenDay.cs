using UnityEngine;

/// <summary>The seven-day reward panel: shown and hidden with its object, its buttons on or off together.</summary>
public class UI_SevenDay : MonoInstance<UI_SevenDay>, UIBase
{
	public UIButton[] buttons = new UIButton[0];

	public void Show()
	{
		gameObject.SetActiveRecursively(true);
		EnableButtons();
	}

	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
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
