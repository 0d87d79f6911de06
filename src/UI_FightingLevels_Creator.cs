/// <summary>The FightingLevels screen.</summary>
public class UI_FightingLevels_Creator : UI_ScreenCreator
{
}
