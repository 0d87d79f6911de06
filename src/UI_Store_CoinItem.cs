/*
 * One purchasable pack slot in the store. Show, called from UI_Store.SetCoinBackground, stores the
 * store and slot index that a buy click passes back to BuyButtonClicked. The click handler uses
 * that store, so Show has to run before any click.
 */
using UnityEngine;

public class UI_Store_CoinItem : MonoBehaviour {
	private UI_Store uiStore;
	public UIButton buttonBuy;
	public UISprite SpriteCoin;
	private int index;
	public void Show(UI_Store _uiStore,int _index)
	{
		uiStore=_uiStore;
		index=_index;
	}
	void Start () {
		UIEventListener.Get(buttonBuy.gameObject).onClick=ButtonOnClicked;
	}

	private void ButtonOnClicked(GameObject button)
	{
		if(this.buttonBuy.gameObject == button)
		{
			AudioController.GetInstance().PlaySound(AudioName.SFX_purchase_item);

			uiStore.BuyButtonClicked(this.index);
		}
	}
	
	public void EnableButtons()
	{
		buttonBuy.isEnabled=true;
	}
	
	public void DisableButtons()
	{
		buttonBuy.isEnabled=false;
	}
}
