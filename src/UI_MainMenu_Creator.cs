/// <summary>The MainMenu screen.</summary>
public class UI_MainMenu_Creator : UI_ScreenCreator
{
}
