using UnityEngine;

/// <summary>The fusing view of a fusion slot row.</summary>
public class UI_WeaponGemFusionFusingUnLock : MonoBehaviour
{
	public UIButton button;
	private UI_WeaponGemFusionFusingItem uiItem;
	private int index;

	public void Show(int _index, UI_WeaponGemFusionFusingItem _uiItem)
	{
		index = _index;
		uiItem = _uiItem;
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
