/// <summary>The Role screen.</summary>
public class UI_Role_Creator : UI_ScreenCreator
{
}
