/// <summary>The FightingReady screen.</summary>
public class UI_FightingReady_Creator : UI_ScreenCreator
{
}
