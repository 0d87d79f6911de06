/*
 * Lazily finds or creates the seven-day and limited-buy panel under this object, then forwards
 * show, hide, money, button and visibility calls to it. The panel is reached only through the
 * shared MonoInstance<UI_SevenDayAndLimitedBuy>.instance slot. Show must run first, because each
 * forwarder does nothing, or returns false, while that slot is null.
 */
using UnityEngine;

public class UI_SevenDayAndLimitedBuy_Creator : MonoBehaviour,UIBase {

	public UICreator creator = new UICreator();
	public void Show()
	{
		gameObject.active=true;
		creator.willDestroy=false;
		// An existing direct child named exactly like the prefab is reused, so a second Show never
		// instantiates a duplicate. The prefab is loaded from the UIPrefab path only when no such
		// child exists.
		if(MonoInstance<UI_SevenDayAndLimitedBuy>.instance == null)
		{		
			int num=transform.childCount;
			bool flage=false;
			string name="UI_SevenDayAndLimitedBuy";
			for(int index=0; index<num; index++)
			{
				if(transform.GetChild(index).name.Equals(name))
				{
					flage = true;
					MonoInstance<UI_SevenDayAndLimitedBuy>.instance = transform.GetChild(index).GetComponent<UI_SevenDayAndLimitedBuy>();
					break;
				}
			}
			if(!flage)
			{
				creator.createUI (transform,"UIPrefab/"+name);
			}
		}
		// Assumes the instance is set by now, either by the child search above or by the newly
		// created prefab.
		MonoInstance<UI_SevenDayAndLimitedBuy>.instance.Show();
	}

	public void Hide()
	{
		if(MonoInstance<UI_SevenDayAndLimitedBuy>.instance != null)
		{
			MonoInstance<UI_SevenDayAndLimitedBuy>.instance.Hide();
		}
		// Show clears willDestroy every time, so the panel is destroyed here only if something set
		// the flag after the last Show.
		if(creator.willDestroy)
		{
			creator.destroyUI();	
		}
		gameObject.active = true;
	}

	public void UpdateMoney()
	{
		if(MonoInstance<UI_SevenDayAndLimitedBuy>.instance != null)
		{
			MonoInstance<UI_SevenDayAndLimitedBuy>.instance.UpdateMoney();
		}
	}

	public void EnableButtons()
	{
		if(MonoInstance<UI_SevenDayAndLimitedBuy>.instance != null)
		{
			MonoInstance<UI_SevenDayAndLimitedBuy>.instance.EnableButtons();
		}
	}

	public void DisableButtons()
	{
		if(MonoInstance<UI_SevenDayAndLimitedBuy>.instance != null)
		{
			MonoInstance<UI_SevenDayAndLimitedBuy>.instance.DisableButtons();
		}
	}
	
	public bool IsShowing()
	{
		if(MonoInstance<UI_SevenDayAndLimitedBuy>.instance != null)
		{
			return MonoInstance<UI_SevenDayAndLimitedBuy>.instance.IsShowing();
		}
		return false;
	}
}
