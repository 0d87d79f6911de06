using UnityEngine;

/// <summary>The weapon screen's item panel, with the gem bag.</summary>
public class UI_WeaponInfo : MonoBehaviour
{
	public UI_WeaponGemBag uiWeaponGenBag;
}
