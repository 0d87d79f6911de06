/*
 * One slot of the fusing list, showing one of three sub-panels chosen from the saved flags at its
 * index. A slot that is not unlocked shows the locked panel, an unlocked fusing slot shows the
 * fusing panel, and an unlocked idle slot shows the idle panel. Show stores the index and parent
 * list, then UpdateState picks the panel and passes the index on.
 */
using UnityEngine;

public class UI_WeaponGemFusionFusingItem : MonoBehaviour {
	[HideInInspector]
	public UI_WeaponGemFusionFusingList uiList;
	private int index;
	public UI_WeaponGemFusionFusingUnLock uiUnlock;
	public UI_WeaponGemFusionFusingLocked uiLocked;
	public UI_WeaponGemFusionFusingUnLockUnfusing uiLockedUnfusing;

	public void Show(int _index,UI_WeaponGemFusionFusingList _uiList)
	{
		uiList=_uiList;
		index=_index;
		UpdateState();
	}

	public void UpdateState()
	{
		// The index has to be valid for both GemFusingIsUnlock and GemIsFusing.
		if(GameDataSave.GemFusingIsUnlock[index])
		{
			uiLocked.gameObject.SetActiveRecursively(false);
			if(GameDataSave.GemIsFusing[index])
			{
				uiUnlock.gameObject.SetActiveRecursively(true);
				uiLockedUnfusing.gameObject.SetActiveRecursively(false);
				uiUnlock.Show(index,this);
			}
			else{
				uiUnlock.gameObject.SetActiveRecursively(false);
				uiLockedUnfusing.gameObject.SetActiveRecursively(true);
				uiLockedUnfusing.Show(this,index);
			}
		}
		else{
			uiUnlock.gameObject.SetActiveRecursively(false);
			uiLocked.gameObject.SetActiveRecursively(true);
			uiLockedUnfusing.gameObject.SetActiveRecursively(false);
			uiLocked.Show(index,this);
		}
	}
	/// <summary>
	/// All three sub-panels are toggled, whichever one is active at the moment.
	/// </summary>
	public void EnableButtons()
	{
		uiUnlock.EnableButtons();
		uiLocked.EnableButtons();
		uiLockedUnfusing.EnableButtons();
	}
	
	public void DisableButtons()
	{
		uiUnlock.DisableButtons();
		uiLocked.DisableButtons();
		uiLockedUnfusing.DisableButtons();
	}
}
