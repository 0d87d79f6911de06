using UnityEngine;

/// <summary>The weapon screen; ShowType picks the equipment, gem or potion page it opens on.</summary>
public class UI_WeaponMain : MonoBehaviour
{
	public static ShowWeaponType ShowType = ShowWeaponType.Equipment;
	public UI_WeaponInfo uiWeaponInfo;
	public bool isGemFusionShowing;
	public UI_WeaponGemFusion uiWeaponGemFusion;

	void Start()
	{
		uiWeaponGemFusion.Show(this);
	}

	public void GemFusionClicked()
	{
		isGemFusionShowing = true;
	}

	public void GemFusionClosedClicked()
	{
		isGemFusionShowing = false;
	}
}
