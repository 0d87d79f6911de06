using UnityEngine;

/// <summary>
/// A screen of the menu: shown and hidden with its object, its buttons on or off together. Each
/// screen UI_Manage holds is one of these under its own name.
/// </summary>
public class UI_ScreenCreator : MonoBehaviour, UIBase
{
	public UIButton[] buttons = new UIButton[0];

	public void Show()
	{
		gameObject.active = true;
		EnableButtons();
		Debug.Log("Screen open: " + name);
	}

	public void Hide()
	{
		gameObject.active = false;
	}

	public void EnableButtons()
	{
		UI_ScreenCreator.SetButtons(buttons, true);
	}

	public void DisableButtons()
	{
		UI_ScreenCreator.SetButtons(buttons, false);
	}

	/// <summary>Turns every one of the buttons on or off.</summary>
	public static void SetButtons(UIButton[] buttons, bool isEnabled)
	{
		foreach (UIButton button in buttons)
		{
			button.isEnabled = isEnabled;
		}
	}

	public bool IsShowing()
	{
		return gameObject.active == true;
	}
}
