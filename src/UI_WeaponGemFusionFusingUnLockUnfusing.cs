using UnityEngine;

/// <summary>The idle view of an unlocked fusion slot row.</summary>
public class UI_WeaponGemFusionFusingUnLockUnfusing : MonoBehaviour
{
	public UIButton button;
	private UI_WeaponGemFusionFusingItem uiItem;
	private int index;

	public void Show(UI_WeaponGemFusionFusingItem _uiItem, int _index)
	{
		uiItem = _uiItem;
		index = _index;
	}

	public void EnableButtons()
	{
		button.isEnabled = true;
	}

	public void DisableButtons()
	{
		button.isEnabled = false;
	}
}
