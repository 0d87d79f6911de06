/// <summary>The WeaponMain screen.</summary>
public class UI_WeaponMain_Creator : UI_ScreenCreator
{
}
