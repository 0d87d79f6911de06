/*
 * Runs the store panel: it switches between coin and diamond packs, passes a chosen pack to the
 * billing manager, credits it after confirmation, and animates the coin and diamond labels
 * counting up to the saved totals. Show resets the state, writes the totals directly to the
 * labels, picks the tab from currentStoreShow, disables input and plays the in-tween; InFinsihed
 * turns input back on. Back, from the button or Escape, plays the tween in reverse, waits half a
 * second, re-enables the screen named by whichCall and hides the panel. lastCoins and lastDiamonds
 * hold what the labels currently show.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// Names the screen that opened the store; WaitingAniFinish uses it to hand input back to that
/// screen when the store closes.
/// </summary>
public enum WhichCallStore{FightingLevels,FightingReady,Achievement,SevenDay,LimitedTimeBuy,FightingWin,FightingLose,Role,WeaponMain};
public class UI_Store : MonoInstance<UI_Store> ,UIBase{
	
	public UI_Store_ButtonKinds uiButtonKind;
	public UI_Store_CoinItem[] uiStoreCoinItems;
	public UILabel uiLabelDiamond;
	public UILabel uiLabelCoin;
	public UIButton buttonBack;
	public UIButton buttonCoins;
	public UIButton buttonDiamond;
	public TweenTransform tweenTransform;
	enum UIStoreButtons
	{
		Back=0,
	}
	/// <summary>
	/// Static and never reset here, so the caller has to set it before opening the store; otherwise
	/// the previous value, initially Role, decides which screen is re-enabled.
	/// </summary>
	public static	WhichCallStore whichCall=WhichCallStore.Role;
	public static StoreShow currentStoreShow;
	private StoreButtonKinds buttonKind;
	/// <summary>
	/// Pack sizes indexed by item slot 0 to 5; for example, slot 2 grants 30000 coins or 300
	/// diamonds.
	/// </summary>
	private int[] buyCoins=new int[]{5000,13000,30000,65000,170000,350000};
	private int[] buyDiamonds=new int[]{50,130,300,650,1700,3500};
	private int currentIndex;
	void Start () {
		UIEventListener.Get(buttonBack.gameObject).onClick=ButtonOnClicked;
		UIEventListener.Get(buttonCoins.gameObject).onClick=ButtonOnClicked;
		UIEventListener.Get(buttonDiamond.gameObject).onClick=ButtonOnClicked;
	}
	/// <summary>
	/// False while input is disabled, which also stops Escape from triggering Back.
	/// </summary>
	private bool buttonEnble=true;
	private bool hasSetScale;
	void Update () {
		if(!buttonEnble)
		{
			return;	
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			ButtonOnClicked(buttonBack.gameObject);	
		}
	}
	
	private  int currentCoins;
	private  int currentDiamonds;
	/// <summary>
	/// High start values make UpdateMoney take the snap-down branch if it runs before
	/// UpdateDirectly has seeded these fields.
	/// </summary>
	private  int lastCoins=100000000;
	private  int lastDiamonds=10000000;
	private  int CoinPerAdd;
	private  int DiamondPerAdd;
	/// <summary>
	/// UpdateMoney sets this when a total has risen; FixedUpdate keeps stepping the labels until
	/// UpdateUI clears it.
	/// </summary>
	private bool ShouldAddCoin;
	void FixedUpdate()
	{
		if(ShouldAddCoin)
		{
			UpdateUI();
		}
	}

	public void Show()
	{
		if(!hasSetScale)
		{
			transform.localScale=Vector3.one;
			hasSetScale=true;
		}
		// Resetting to None defeats the early return in SetCurrentButtonKind, so the tab and item
		// sprites are redrawn on every Show even when the kind is unchanged.
		buttonKind=StoreButtonKinds.None;
		UpdateDirectly();
		gameObject.SetActiveRecursively(true);
		switch(currentStoreShow)
		{
		case StoreShow.Coin:
			SetCurrentButtonKind(StoreButtonKinds.Coin);
			break;
		case StoreShow.Diamond:
			SetCurrentButtonKind(StoreButtonKinds.Diamond);
			break;
		}
		// Input stays off until the in-tween ends and InFinsihed re-enables it.
		DisableButtons();
		PlayInAnimation();
	}

	private void ButtonOnClicked(GameObject button)
	{
		AudioController.GetInstance().PlaySound(AudioName.SFX_button_click);

		if(button == buttonBack.gameObject)
		{
			// Started by name with the enum as its argument, so the panel hides only after the
			// out-tween has played.
			StartCoroutine("WaitingAniFinish",UIStoreButtons.Back);
		}
		else if(button == buttonCoins.gameObject)
		{
			SetCurrentButtonKind(StoreButtonKinds.Coin);
			// KindsButtonClicked repeats the same call, which returns early because the kind is
			// already set.
			KindsButtonClicked(StoreButtonKinds.Coin);
		}
		else if(button == buttonDiamond.gameObject)
		{
			SetCurrentButtonKind(StoreButtonKinds.Diamond);
			KindsButtonClicked(StoreButtonKinds.Diamond);
		}
	}
	
	
	public void KindsButtonClicked(StoreButtonKinds button)
	{
		SetCurrentButtonKind(button);
	}
	
	/// <summary>
	/// Billing indexes cover coin packs 0 to 5 and diamond packs 6 to 11, so diamond slot 2 becomes
	/// billing index 8. currentIndex keeps the unshifted slot for AddCoins.
	/// </summary>
	public void BuyButtonClicked(int index)
	{
		currentIndex=index;
		switch(buttonKind)
		{
		case  StoreButtonKinds.Coin:
			break;
		case  StoreButtonKinds.Diamond:
			index+=6;
			break;
		}
		BillingManager.instance._doAddCoins(index);
	}
	/// <summary>
	/// Only bt_Select grants the pack remembered from BuyButtonClicked, while every button
	/// re-enables input.
	/// </summary>
	public void ClickedConfirmButton(WindowConfirmationButtons button)
	{
		switch(button)
		{
		case WindowConfirmationButtons.bt_Select:
			AddCoins(buttonKind,currentIndex);
			break;
		}
		EnableButtons();
	}
	
	/// <summary>
	/// Adds the pack amount to the saved total; for example, 12000 saved coins plus slot 1 gives
	/// 25000. With any other kind nothing is saved, but the labels are still refreshed.
	/// </summary>
	public void AddCoins(StoreButtonKinds kind,int index)
	{
		int savedNumber=0;
		switch(kind)
		{
		case StoreButtonKinds.Coin:
			savedNumber=GameDataSave.ReadGoldNumber();
			GameDataSave.SaveGoldNumber(buyCoins[index]+savedNumber);
			break;
		case StoreButtonKinds.Diamond:
			savedNumber=GameDataSave.ReadDiamondNumber();
			GameDataSave.SaveDiamondNumber(buyDiamonds[index]+savedNumber);
			break;
		}
		UpdateMoney();
	}

	/// <summary>
	/// Compares the saved totals with the displayed ones. A drop is written straight to the label,
	/// and a rise starts a count-up whose step is a thirtieth of the gap, at least 1. For example,
	/// going from 1000 to 7000 coins gives steps of 200, about 30 FixedUpdate ticks, and a gap of
	/// 20 gives steps of 1 over 20 ticks.
	/// </summary>
	public void UpdateMoney()
	{
		currentCoins=GameDataSave.ReadGoldNumber();
		currentDiamonds=GameDataSave.ReadDiamondNumber();
		if(lastCoins>currentCoins)
		{
			uiLabelCoin.text=currentCoins.ToString();
			lastCoins=currentCoins;
		}
		if(lastDiamonds>currentDiamonds)
		{
			uiLabelDiamond.text=currentDiamonds.ToString();
			lastDiamonds=currentDiamonds;
		}

		if(currentCoins>lastCoins)
		{
			ShouldAddCoin=true;
			CoinPerAdd=(currentCoins-lastCoins)/30;
			CoinPerAdd=CoinPerAdd<1?1:CoinPerAdd;
			AudioController.GetInstance().PlaySound(AudioName.SFX_gold_add);
		}
		else {
			// Zeroing the step when nothing rose keeps UpdateUI from moving a label that is
			// already correct.
			CoinPerAdd=0;	
		}
		if(currentDiamonds>lastDiamonds)
		{
			ShouldAddCoin=true;
			DiamondPerAdd=(currentDiamonds-lastDiamonds)/30;
			DiamondPerAdd=DiamondPerAdd<1?1:DiamondPerAdd;
			AudioController.GetInstance().PlaySound(AudioName.SFX_diamond_add);
		}
		else {
			DiamondPerAdd=0;	
		}
	}
	
	/// <summary>
	/// Mathf.Min makes the last step land exactly on the total instead of overshooting. Counting
	/// stops only when both labels have caught up.
	/// </summary>
	private void UpdateUI()
	{
		lastCoins+=CoinPerAdd;
		lastCoins=Mathf.Min(lastCoins,currentCoins);
		lastDiamonds+=DiamondPerAdd;
		lastDiamonds=Mathf.Min(lastDiamonds,currentDiamonds);
		uiLabelCoin.text=(lastCoins).ToString();
		uiLabelDiamond.text=(lastDiamonds).ToString();
		if(lastCoins>=currentCoins && lastDiamonds>=currentDiamonds)
		{
			ShouldAddCoin=false;
		}
	}
	/// <summary>
	/// Shows the saved totals at once and cancels any count-up in progress.
	/// </summary>
	private void UpdateDirectly()
	{
		ShouldAddCoin=false;
		currentCoins=GameDataSave.ReadGoldNumber();
		currentDiamonds=GameDataSave.ReadDiamondNumber();
		lastCoins=currentCoins;
		lastDiamonds=currentDiamonds;
		uiLabelCoin.text=(currentCoins).ToString();
		uiLabelDiamond.text=(currentDiamonds).ToString();
	}
	private void SetCurrentButtonKind(StoreButtonKinds kind)
	{
		if(buttonKind==kind)
		{
			return;	
		}
		buttonKind=kind;
		uiButtonKind.SetCurrentShowStates(kind);
		SetCoinBackground(kind);
	}
	
	/// <summary>
	/// Each item slot gets the sprite for its position, Coin_ or Ruby_ plus index+1, and is given
	/// the index it later passes back to BuyButtonClicked.
	/// </summary>
	private void SetCoinBackground(StoreButtonKinds kind)
	{
		switch(kind)
		{
		case StoreButtonKinds.Coin:
			for(int index=0;index<uiStoreCoinItems.Length;index++)
			{
				uiStoreCoinItems[index].SpriteCoin.spriteName="Coin_"+(index+1);
				uiStoreCoinItems[index].Show(this,index);
			}
			break;
		case StoreButtonKinds.Diamond:
			for(int index=0;index<uiStoreCoinItems.Length;index++)
			{
				uiStoreCoinItems[index].SpriteCoin.spriteName="Ruby_"+(index+1);
				uiStoreCoinItems[index].Show(this,index);
			}
			break;
		}
	}
	

	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	public void EnableButtons()
	{
		buttonEnble=true;
		buttonBack.isEnabled=true;
		buttonDiamond.isEnabled=true;
		buttonCoins.isEnabled=true;
		for(int i=0;i<uiStoreCoinItems.Length;i++)
		{
			uiStoreCoinItems[i].EnableButtons();
		}
		uiButtonKind.EnableButtons();
	}
	
	public void DisableButtons()
	{
		buttonEnble=false;
		buttonBack.isEnabled=false;
		buttonDiamond.isEnabled=false;
		buttonCoins.isEnabled=false;
		for(int i=0;i<uiStoreCoinItems.Length;i++)
		{
			uiStoreCoinItems[i].DisableButtons();
		}
		uiButtonKind.DisableButtons();
	}
	
	public bool IsShowing()
	{
		return gameObject.active==true;
	}
	private bool enableFinishFunc;
	/// <summary>
	/// Moves the panel to the tween's start before playing, so it always slides in from the same
	/// place. enableFinishFunc marks this as the in-tween for InFinsihed.
	/// </summary>
	private void PlayInAnimation()
	{
		enableFinishFunc=true;
		this.tweenTransform.gameObject.transform.position=tweenTransform.from.position;
		tweenTransform.duration=0.5f;
		tweenTransform.delay=0;
		tweenTransform.enabled=true;

		tweenTransform.PlayForward();
	}
	/// <summary>
	/// Clearing enableFinishFunc keeps InFinsihed from re-enabling input when the reverse tween
	/// ends.
	/// </summary>
	private void PlayOutAnimation()
	{
		enableFinishFunc=false;
		tweenTransform.duration=0.5f;
		tweenTransform.enabled=true;
		tweenTransform.PlayReverse();
	}
	
	/// <summary>
	/// Re-enables input only after the in-tween; after the out-tween it does nothing.
	/// </summary>
	public void InFinsihed()
	{
		if(enableFinishFunc)
		{
			EnableButtons();
		}
		else{

		}
	}
	/// <summary>
	/// Refreshes the shared coin and diamond display and this store's labels, then disables input
	/// and plays the out-tween. The 0.5 second wait matches the duration set in PlayOutAnimation,
	/// so the caller gets input back and the store hides only after the slide-out; changing one
	/// duration without the other breaks that timing.
	/// </summary>
	IEnumerator WaitingAniFinish(UIStoreButtons whichButton)
	{
		UI_Manage.GetInstance().uiCoinAndDiamond.UpdateDirectly();
		UI_Manage.GetInstance().uiStoreCreator.UpdateMoney();
		DisableButtons();
		PlayOutAnimation();
		UpdateDirectly();
		yield return new WaitForSeconds(0.5f);
		switch(whichButton)
		{
		case UIStoreButtons.Back:
			// Each calling screen is re-enabled through its creator on UI_Manage. The fighting win
			// and lose screens share one creator, which is told which window to enable.
			switch(whichCall)
			{
			case WhichCallStore.FightingLevels:
				UI_Manage.GetInstance().uiFightingLevelsCreator.EnableButtons();
				break;
			case WhichCallStore.FightingReady:
				UI_Manage.GetInstance().uiFightingReadyCreator.EnableButtons();
				break;
			case WhichCallStore.FightingLose:
				UI_Manage.GetInstance().uiFightingCreator.EnableButtons(UIPlayingCurrentWindow.LoseUI);
				break;
			case WhichCallStore.FightingWin:
				UI_Manage.GetInstance().uiFightingCreator.EnableButtons(UIPlayingCurrentWindow.WinUI);
				break;
			case WhichCallStore.Role:
				UI_Manage.GetInstance().uiRoleCreator.EnableButtons();
				break;
			case WhichCallStore.WeaponMain:
				UI_Manage.GetInstance().uiWeaponMainCreator.EnableButtons();
				break;
			case WhichCallStore.Achievement:
				UI_Manage.GetInstance().uiAchievementCreator.EnableButtons();
				break;
			case WhichCallStore.SevenDay:
				UI_Manage.GetInstance().uiSevenDayAndBuyCreator.EnableButtons();
				break;
			case WhichCallStore.LimitedTimeBuy:
				UI_Manage.GetInstance().uiLimitedTimeBuyCreator.EnableButtons();
				break;

			}
			break;
		}
		Hide();
	}
}
