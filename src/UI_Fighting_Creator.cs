/// <summary>The fight screen; its win and lose windows have buttons of their own.</summary>
public class UI_Fighting_Creator : UI_ScreenCreator
{
	public UIButton[] winButtons = new UIButton[0];
	public UIButton[] loseButtons = new UIButton[0];
	public CenterOnButton currentEnableButton;

	public void EnableButtons(UIPlayingCurrentWindow window)
	{
		SetButtons(window == UIPlayingCurrentWindow.WinUI ? winButtons : loseButtons, true);
	}

	/// <summary>The tutorial's choice of the buttons it leaves on; All_Recover turns every one on.</summary>
	public void SetCurrentEnableButtonTutorial(CenterOnButton button)
	{
		currentEnableButton = button;
		if (button == CenterOnButton.All_Recover)
		{
			EnableButtons();
		}
	}
}
