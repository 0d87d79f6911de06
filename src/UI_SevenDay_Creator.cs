/*
 * Finds or creates the UI_SevenDay panel under this object and stores it in
 * MonoInstance<UI_SevenDay>.instance. The other methods forward to that instance and do nothing,
 * or return false, while it is null, so Show must run before they have any effect.
 */
using UnityEngine;

public class UI_SevenDay_Creator : MonoBehaviour,UIBase{
	public UICreator creator = new UICreator();
	public void Show()
	{
		gameObject.active=true;
		creator.willDestroy=false;
		// Only direct children are searched, so a panel nested deeper is not found and a new one
		// is loaded instead.
		if(MonoInstance<UI_SevenDay>.instance == null)
		{		
			int num=transform.childCount;
			bool flage=false;
			string name="UI_SevenDay";
			for(int index=0; index<num; index++)
			{
				if(transform.GetChild(index).name.Equals(name))
				{
					flage = true;
					MonoInstance<UI_SevenDay>.instance = transform.GetChild(index).GetComponent<UI_SevenDay>();
					break;
				}
			}
			if(!flage)
			{
				creator.createUI (transform,"UIPrefab/"+name);
			}
		}
		MonoInstance<UI_SevenDay>.instance.Show();
	}

	public void Hide()
	{
		if(MonoInstance<UI_SevenDay>.instance != null)
		{
			MonoInstance<UI_SevenDay>.instance.Hide();
		}
		// Destruction happens only if willDestroy was set after Show cleared it.
		if(creator.willDestroy)
		{
			creator.destroyUI();	
		}
		gameObject.active = true;
	}

	
	public void EnableButtons()
	{
		if(MonoInstance<UI_SevenDay>.instance != null)
		{
			MonoInstance<UI_SevenDay>.instance.EnableButtons();
		}
	}
	
	public void DisableButtons()
	{
		if(MonoInstance<UI_SevenDay>.instance != null)
		{
			MonoInstance<UI_SevenDay>.instance.DisableButtons();
		}
	}
	
	public bool IsShowing()
	{
		if(MonoInstance<UI_SevenDay>.instance != null)
		{
			return MonoInstance<UI_SevenDay>.instance.IsShowing();
		}
		return false;
	}
}
