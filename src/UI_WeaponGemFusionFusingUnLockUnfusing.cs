/// <summary>The idle view of an unlocked fusion slot row.</summary>
public class UI_WeaponGemFusionFusingUnLockUnfusing : UI_WeaponGemFusionFusingLocked
{
	public void Show(UI_WeaponGemFusionFusingItem _uiItem, int _index)
	{
		Show(_index, _uiItem);
	}
}
