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
		foreach (UIButton button in buttons)
		{
			button.isEnabled = true;
		}
	}

	public void DisableButtons()
	{
		foreach (UIButton button in buttons)
		{
			button.isEnabled = false;
		}
	}

	public bool IsShowing()
	{
		return gameObject.active == true;
	}
}
