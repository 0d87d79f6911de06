/*
 * Finds or loads the store panel under this object and forwards calls to
 * MonoInstance<UI_Store>.instance. Show must run first. Until the instance is found or created,
 * UpdateMoney, EnableButtons and DisableButtons do nothing and IsShowing returns false.
 */
using UnityEngine;

public class UI_Store_Creator : MonoBehaviour,UIBase {
	
	public UICreator creator = new UICreator();
	public void Show()
	{
		gameObject.active=true;
		creator.willDestroy=false;
		if(MonoInstance<UI_Store>.instance == null)
		{		
			int num=transform.childCount;
			bool flage=false;
			string name="UI_Store";
			for(int index=0; index<num; index++)
			{
				// The match is on the exact child name, so if the child is renamed, Show loads
				// another copy of the prefab.
				if(transform.GetChild(index).name.Equals(name))
				{
					flage = true;
					MonoInstance<UI_Store>.instance = transform.GetChild(index).GetComponent<UI_Store>();
					break;
				}
			}
			if(!flage)
			{
				creator.createUI (transform,"UIPrefab/"+name);
			}
		}
		// Relies on the instance being set either by the search or by the newly created prefab.
		MonoInstance<UI_Store>.instance.Show();
	}
	
	public void Hide()
	{
		if(MonoInstance<UI_Store>.instance != null)
		{
			MonoInstance<UI_Store>.instance.Hide();
		}
		if(creator.willDestroy)
		{
			creator.destroyUI();	
		}
		gameObject.active = true;
	}

	public void UpdateMoney()
	{
		if(MonoInstance<UI_Store>.instance != null)
		{
			MonoInstance<UI_Store>.instance.UpdateMoney();
		}
	}
	public void EnableButtons()
	{
		if(MonoInstance<UI_Store>.instance != null)
		{
			MonoInstance<UI_Store>.instance.EnableButtons();
		}
	}
	
	public void DisableButtons()
	{
		if(MonoInstance<UI_Store>.instance != null)
		{
			MonoInstance<UI_Store>.instance.DisableButtons();
		}
	}
	
	public bool IsShowing()
	{
		if(MonoInstance<UI_Store>.instance != null)
		{
			return MonoInstance<UI_Store>.instance.IsShowing();
		}
		return false;
	}
}
