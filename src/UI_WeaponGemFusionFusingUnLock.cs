/// <summary>The view of an unlocked fusion slot row whose gems are fusing.</summary>
public class UI_WeaponGemFusionFusingUnLock : UI_WeaponGemFusionFusingLocked
{
}
