/*
 * Shows the fusion view of one slot. Show keeps the gem bag, the fusion screen and the slot index,
 * then activates the view with all its children. The button methods switch the drop button of
 * every gem place together.
 */
using UnityEngine;

/// <summary>The fusion view of one fusion slot: the gems dropped in for fusing.</summary>
public class UI_WeaponGemFusionSingle : MonoBehaviour
{
	public UI_WeaponGemFusionSingleItem[] uiGemItems = new UI_WeaponGemFusionSingleItem[0];
	private UI_WeaponGemBag uiGemBag;
	private UI_WeaponGemFusion uiFusion;
	private int fusionIndex;

	public void Show(UI_WeaponGemBag gemBag, UI_WeaponGemFusion fusion, int index)
	{
		uiGemBag = gemBag;
		uiFusion = fusion;
		fusionIndex = index;
		gameObject.SetActiveRecursively(true);
	}

	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}

	public void EnableButtons()
	{
		foreach (UI_WeaponGemFusionSingleItem item in uiGemItems)
		{
			item.buttonBacks.isEnabled = true;
		}
	}

	public void DisableButtons()
	{
		foreach (UI_WeaponGemFusionSingleItem item in uiGemItems)
		{
			item.buttonBacks.isEnabled = false;
		}
	}
}
