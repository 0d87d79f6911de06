/*
 * Handles the coin and diamond tab buttons of the store. Each kind has two buttons, and
 * SetCurrentShowStates keeps exactly one of each pair active, so the visible pair flips when the
 * kind changes. A click on either button of a pair reports that kind to uiStore, which redraws the
 * tabs through SetCurrentShowStates. Enable and disable always switch all four buttons together.
 */
using UnityEngine;

public class UI_Store_ButtonKinds : MonoBehaviour {
	public UI_Store uiStore;
	public UIButton buttonCoin1;
	public UIButton buttonCoin2;
	public UIButton buttonDiamond1;
	public UIButton buttonDiamond2;
	void Start () {
		UIEventListener.Get(buttonCoin1.gameObject).onClick=ButtonOnClicked;
		UIEventListener.Get(buttonCoin2.gameObject).onClick=ButtonOnClicked;
		UIEventListener.Get(buttonDiamond1.gameObject).onClick=ButtonOnClicked;
		UIEventListener.Get(buttonDiamond2.gameObject).onClick=ButtonOnClicked;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void ButtonOnClicked(GameObject button)
	{
		AudioController.GetInstance().PlaySound(AudioName.SFX_button_click);

		// Both buttons of a pair map to the same kind, whichever of them is active at the moment.
		if(button==buttonCoin1.gameObject ||
		   button==buttonCoin2.gameObject)
		{
			uiStore.KindsButtonClicked(StoreButtonKinds.Coin);
		}
		else if(button == buttonDiamond1.gameObject ||
		        button==buttonDiamond2.gameObject)
		{
			uiStore.KindsButtonClicked(StoreButtonKinds.Diamond);
		}
	}

	public void EnableButtons()
	{
		buttonCoin1.isEnabled=true;
		buttonCoin2.isEnabled=true;
		buttonDiamond1.isEnabled=true;
		buttonDiamond2.isEnabled=true;
	}
	
	public void DisableButtons()
	{
		buttonCoin1.isEnabled=false;
		buttonCoin2.isEnabled=false;
		buttonDiamond1.isEnabled=false;
		buttonDiamond2.isEnabled=false;
	}

	/// <summary>
	/// For Coin, buttonCoin2 and buttonDiamond1 are active; for Diamond, buttonCoin1 and
	/// buttonDiamond2. Any other kind leaves all four buttons as they are.
	/// </summary>
	public void SetCurrentShowStates(StoreButtonKinds _currentKind)
	{
		switch(_currentKind)
		{
		case StoreButtonKinds.Coin:
			buttonCoin1.gameObject.SetActiveRecursively(false);
			buttonCoin2.gameObject.SetActiveRecursively(true);
			buttonDiamond1.gameObject.SetActiveRecursively(true);
			buttonDiamond2.gameObject.SetActiveRecursively(false);
			break;
		case StoreButtonKinds.Diamond:
			buttonCoin1.gameObject.SetActiveRecursively(true);
			buttonCoin2.gameObject.SetActiveRecursively(false);
			buttonDiamond1.gameObject.SetActiveRecursively(false);
			buttonDiamond2.gameObject.SetActiveRecursively(true);
			break;
		}
	}
}
