/*
 * Controls the gem fusion area of the weapon screen and switches among four views: the fusion
 * button, a single fusion panel, a list of running fusions, or nothing. Opening goes to the list
 * if any of the first three GemIsFusing slots is set, otherwise to the single panel at index 0.
 * Closing returns every gem placed in the single panel's slots to the saved owned gems and
 * refreshes the gem bag. uiWeaponMain must be set through Show before the button, close or recycle
 * paths run.
 */
using UnityEngine;

public enum weaponGemFusionShow{singleFusion,FusionFusing,FusionButton,Nothing};
public class UI_WeaponGemFusion : MonoBehaviour {
	[HideInInspector]
	public UI_WeaponMain uiWeaponMain;
	public UI_WeaponGemFusionSingle uiFunsionSingle;
	public UI_WeaponGemFusionFusingList uiFusionFusingList;
	public UIButton buttonFusion;
	private weaponGemFusionShow currentShowing;
	void Start () {
		UIEventListener.Get(buttonFusion.gameObject).onClick=ButtonOnClicked;
	}

	public void Show(UI_WeaponMain uiMain)
	{
		uiWeaponMain=uiMain;
		GameDataSave.ReadGemIsFusing();
		GameDataSave.ReadGemFusingIsUnlock();
		SetCurrentShow(weaponGemFusionShow.FusionButton,null);
	}

	/// <summary>
	/// para is used only by singleFusion, where it must be a boxed int; a null there throws on
	/// unboxing.
	/// </summary>
	public void SetCurrentShow(weaponGemFusionShow show,object para)
	{
		// The object is activated for every view, including Nothing, which only hides its
		// children.
		gameObject.active=true;
		currentShowing=show;
		switch(show)
		{
		case weaponGemFusionShow.Nothing:
			uiFunsionSingle.Hide();
			uiFusionFusingList.Hide();
			buttonFusion.gameObject.SetActiveRecursively(false);
			break;	
		case weaponGemFusionShow.FusionButton:
			uiFunsionSingle.Hide();
			uiFusionFusingList.Hide();
			buttonFusion.gameObject.SetActiveRecursively(true);
			break;
		case weaponGemFusionShow.singleFusion:
			uiFusionFusingList.Hide();
			buttonFusion.gameObject.SetActiveRecursively(false);
			uiFunsionSingle.Show(uiWeaponMain.uiWeaponInfo.uiWeaponGenBag,this,(int)para);
			break;
		case weaponGemFusionShow.FusionFusing:
			uiFunsionSingle.Hide();
			buttonFusion.gameObject.SetActiveRecursively(false);
			uiFusionFusingList.Show(this);
			break;
		}
	}

	private void ButtonOnClicked(GameObject button)
	{
		AudioController.GetInstance().PlaySound(AudioName.SFX_button_click);

		if (button == buttonFusion.gameObject)
		{
			// The weapon screen is notified first, and then this view opens either the list or the
			// single panel.
			uiWeaponMain.GemFusionClicked();
			GemFusionClicked();
		}
	}
	public void GemFusionClosedClicked()
	{
		uiWeaponMain.GemFusionClosedClicked();
		RecyclingAllGem();
	}

	/// <summary>
	/// Each equipped slot's gem is saved back into the owned gems through AssistCal before the slot
	/// is cleared, and empty slots are skipped.
	/// </summary>
	public void RecyclingAllGem()
	{
		for(int i=0;i<uiFunsionSingle.uiGemItems.Length;i++)
		{
			if(uiFunsionSingle.uiGemItems[i].hasEquipedGem)
			{
				AssistCal.SetAndSaveWeaponOwneds(
					GemInfoLoad.GetGemInfo(uiFunsionSingle.uiGemItems[i].gemID),
					uiFunsionSingle.uiGemItems[i].gemID);
				uiFunsionSingle.uiGemItems[i].RecyclingGem();
			}
		}
		uiWeaponMain.uiWeaponInfo.uiWeaponGenBag.UpdateGemBags();
	}

	public void EquipedGem(int index,int ID)
	{
		uiFunsionSingle.uiGemItems[index].EquippedGem(ID);
	}
	public void EnableButtons()
	{
		buttonFusion.isEnabled=true;
		uiFunsionSingle.EnableButtons();
		uiFusionFusingList.EnableButtons();
	}
	
	public void DisableButtons()
	{
		buttonFusion.isEnabled=false;
		uiFunsionSingle.DisableButtons();
		uiFusionFusingList.DisableButtons();
	}

	public void GemFusionClicked()
	{
		// Only slots 0 to 2 are checked, and a single fusing slot is enough to show the list.
		bool IsFusing=false;
		for(int i=0;i<3;i++)
		{
			if(GameDataSave.GemIsFusing[i])
			{
				IsFusing=true;
			}
		}
		if(IsFusing)
		{
			SetCurrentShow(weaponGemFusionShow.FusionFusing,null);
		}
		else{
			SetCurrentShow(weaponGemFusionShow.singleFusion,0);
		}
	}

	/// <summary>
	/// Succeeds only for an empty slot whose back button is the drop surface. index is written only
	/// on success, so otherwise the caller keeps its old value; a null item array returns false.
	/// </summary>
	public bool DropGemSuccess(GameObject surface,ref int index)
	{
		for(int i=0;uiFunsionSingle.uiGemItems!=null && i<uiFunsionSingle.uiGemItems.Length;i++)
		{
			if(!uiFunsionSingle.uiGemItems[i].hasEquipedGem)
			{
				if(surface == uiFunsionSingle.uiGemItems[i].buttonBacks.gameObject)
				{
					index=i;
					return true;
				}

			}
			else{

			}
		}
		return false;
	}

	/// <summary>
	/// True whenever the fusion button is inactive, which also holds in the Nothing view.
	/// </summary>
	public bool IsShowingGemFusionWindow()
	{
		return !buttonFusion.gameObject.active;
	}
}
