/*
 * Shows the fusion slot rows. Show keeps the fusion screen, activates this object with all its
 * children, then gives each row its position in uiItems as its index. The button methods switch
 * every row together.
 */
using UnityEngine;

/// <summary>The fusion slots while gems are fusing: one row a slot.</summary>
public class UI_WeaponGemFusionFusingList : MonoBehaviour
{
	public UI_WeaponGemFusionFusingItem[] uiItems = new UI_WeaponGemFusionFusingItem[0];
	private UI_WeaponGemFusion uiFusion;

	public void Show(UI_WeaponGemFusion fusion)
	{
		uiFusion = fusion;
		gameObject.SetActiveRecursively(true);
		for (int i = 0; i < uiItems.Length; i++)
		{
			uiItems[i].Show(i, this);
		}
	}

	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}

	public void EnableButtons()
	{
		foreach (UI_WeaponGemFusionFusingItem item in uiItems)
		{
			item.EnableButtons();
		}
	}

	public void DisableButtons()
	{
		foreach (UI_WeaponGemFusionFusingItem item in uiItems)
		{
			item.DisableButtons();
		}
	}
}
