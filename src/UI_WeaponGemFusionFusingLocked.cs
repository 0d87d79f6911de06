using UnityEngine;

/// <summary>A view of a fusion slot row, with its one button; this one is the locked view.</summary>
public class UI_WeaponGemFusionFusingLocked : MonoBehaviour
{
	public UIButton button;
	protected UI_WeaponGemFusionFusingItem uiItem;
	protected int index;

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
