/// <summary>The Achievement screen.</summary>
public class UI_Achievement_Creator : UI_ScreenCreator
{
}
