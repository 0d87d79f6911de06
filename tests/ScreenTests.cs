/*
 * Builds the UI scene through GameScene.Build and Activate, steps it with Frames, then works its
 * screens through button clicks and the creators on UI_Manage. Panels are reached through
 * MonoInstance<T>.instance. The store's back path depends on the static UI_Store.whichCall, which
 * picks the caller whose buttons come back on. Timings in the asserts are frame counts: the
 * store's back button wakes after 26 frames and its balance labels count up over about 30.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
    /// <summary>
    /// Sixty frames cover the loading screen, which is still up after 10 frames and gone by 60, so
    /// a test starts on a settled screen.
    /// </summary>
    static UI_Manage OpenGame()
    {
        UI_Manage manage = GameScene.Build();
        GameScene.Activate();
        Frames(60);
        return manage;
    }

    /// <summary>
    /// Calls the onClick delegate registered on the button's UIEventListener directly, passing the
    /// button's own object.
    /// </summary>
    static void Click(Component button)
    {
        UIEventListener.Get(button.gameObject).onClick(button.gameObject);
    }

    [Fact]
    public void SceneStartOpensTheChosenScreenOnceLoadingIsOver()
    {
        UI_Manage manage = GameScene.Build();
        GameScene.Activate();
        Frames(10);
        // The chosen screen waits for loading. After 10 frames the loading panel is still active.
        // By 60 the main menu shows, loading is hidden and the ScenesInit object is gone.
        Assert.False(manage.uiMainMenuCreator.IsShowing());
        Assert.True(manage.uiGameLoading.gameObject.active);
        Frames(50);
        Assert.True(manage.uiMainMenuCreator.IsShowing());
        Assert.False(manage.uiGameLoading.gameObject.active);
        Assert.False(GameObject.Find("ScenesInit"));

        // Each run clears the scene, sets loadInterface and reopens, so the chosen screen shows
        // instead of the main menu. Opening WeaponMain_Gems also leaves UI_WeaponMain.ShowType at
        // Gems.
        var screens = new (UIInterface, System.Func<UI_Manage, UIBase>)[]
        {
            (UIInterface.GameLevel, m => m.uiFightingLevelsCreator), (UIInterface.Role, m => m.uiRoleCreator),
            (UIInterface.WeaponMain_Gems, m => m.uiWeaponMainCreator), (UIInterface.GiftPack, m => m.uiLimitedTimeBuyCreator),
        };
        foreach (var (chosen, screen) in screens)
        {
            Engine.Clear();
            UISceneCtrl.loadInterface = chosen;
            manage = OpenGame();
            Assert.True(screen(manage).IsShowing());
            Assert.False(manage.uiMainMenuCreator.IsShowing());
        }
        Assert.Equal(ShowWeaponType.Gems, UI_WeaponMain.ShowType);

        Engine.Clear();
        // In the fighting state the same build keeps ScenesInit, makes no UISceneCtrl and spawns a
        // GameCTRL clone.
        GameSceneCtrl.sceneState = SceneState.ForFighting;
        GameScene.Build();
        GameScene.Activate();
        Assert.True(GameObject.Find("ScenesInit"));
        Assert.False(GameObject.Find("UISceneCtrl"));
        Assert.True(GameObject.Find("GameCTRL(Clone)"));
    }

    [Fact]
    public void ShopShowsTabsCreditsOnlyPaidPurchasesAndGoesBackToItsCaller()
    {
        UI_Manage manage = OpenGame();
        // Opened on the diamond tab, the back button starts disabled and turns on after 26 frames.
        // Item 2 shows Ruby_3, and only the second diamond tab button is active.
        UI_Store.currentStoreShow = StoreShow.Diamond;
        manage.uiStoreCreator.Show();
        UI_Store store = MonoInstance<UI_Store>.instance;
        Assert.True(store.IsShowing());
        Assert.False(store.buttonBack.isEnabled);
        Assert.Equal("Ruby_3", store.uiStoreCoinItems[2].SpriteCoin.spriteName);
        Assert.True(store.uiButtonKind.buttonDiamond2.gameObject.active);
        Assert.False(store.uiButtonKind.buttonDiamond1.gameObject.active);
        Frames(26);
        Assert.True(store.buttonBack.isEnabled);

        // Switching tabs swaps the item sprites between Coin_3 and Ruby_3.
        Click(store.buttonCoins);
        Assert.Equal("Coin_3", store.uiStoreCoinItems[2].SpriteCoin.spriteName);
        Click(store.uiButtonKind.buttonDiamond1);
        Assert.Equal("Ruby_3", store.uiStoreCoinItems[2].SpriteCoin.spriteName);

        // An unpaid purchase still sends request 8 to BillingManager but credits nothing. Once
        // paid is set, the same click puts 300 diamonds in the save at once, while the label
        // counts up from 10 to 300 over 30 frames.
        Click(store.uiStoreCoinItems[2].buttonBuy);
        Assert.Equal(8, BillingManager.instance.lastRequest);
        Frames(5);
        Assert.Equal((0, "0"), (GameDataSave.ReadDiamondNumber(), store.uiLabelDiamond.text));

        BillingManager.instance.paid = true;
        Click(store.uiStoreCoinItems[2].buttonBuy);
        Assert.Equal(300, GameDataSave.ReadDiamondNumber());
        Frames(1);
        Assert.Equal("10", store.uiLabelDiamond.text);
        Frames(29);
        Assert.Equal("300", store.uiLabelDiamond.text);

        // Escape acts as back. With FightingLevels as the caller, the back button goes off and the
        // shared diamond label updates at once. The store hides after about 26 frames and the
        // level button disabled earlier is enabled again, while the creator object stays active.
        UI_Store.whichCall = WhichCallStore.FightingLevels;
        manage.uiFightingLevelsCreator.buttons = new[] { Add<UIButton>("LevelButton") };
        manage.uiFightingLevelsCreator.DisableButtons();
        Input.keysDown.Add(KeyCode.Escape);
        Frames(1);
        Assert.False(store.buttonBack.isEnabled);
        Assert.Equal("300", manage.uiCoinAndDiamond.uiLabelDiamond.text);
        Frames(20);
        Assert.True(store.IsShowing());
        Frames(6);
        Assert.False(store.IsShowing());
        Assert.True(manage.uiFightingLevelsCreator.buttons[0].isEnabled);
        Assert.True(manage.uiStoreCreator.gameObject.active);
    }

    [Fact]
    public void ShopBackReachesEachCallerAndCountsUpUntilBothBalancesArrive()
    {
        UI_Manage manage = OpenGame();
        // Each caller gets one button to watch. For each caller, pressing back must re-enable that
        // button and hide the store.
        manage.uiFightingCreator.winButtons = new[] { Add<UIButton>("Win") };
        manage.uiFightingCreator.loseButtons = new[] { Add<UIButton>("Lose") };
        manage.uiRoleCreator.buttons = new[] { Add<UIButton>("Role") };
        var callers = new (WhichCallStore, UIButton)[]
        {
            (WhichCallStore.FightingWin, manage.uiFightingCreator.winButtons[0]),
            (WhichCallStore.FightingLose, manage.uiFightingCreator.loseButtons[0]),
            (WhichCallStore.Role, manage.uiRoleCreator.buttons[0]),
        };
        foreach (var (caller, button) in callers)
        {
            button.isEnabled = false;
            UI_Store.whichCall = caller;
            manage.uiStoreCreator.Show();
            Frames(26);
            Click(MonoInstance<UI_Store>.instance.buttonBack);
            Frames(26);
            Assert.True(button.isEnabled);
            Assert.False(MonoInstance<UI_Store>.instance.IsShowing());
        }

        UI_Store store = MonoInstance<UI_Store>.instance;
        // UpdateMoney through the creator counts both labels up. After 3 frames coins read 6 of 60
        // while diamonds already read 3, and by 30 frames coins reach 60. The panel's own
        // UpdateMoney sets 10 at once.
        manage.uiStoreCreator.Show();
        GameDataSave.SaveGoldNumber(60);
        GameDataSave.SaveDiamondNumber(3);
        manage.uiStoreCreator.UpdateMoney();
        Frames(3);
        Assert.Equal(("6", "3"), (store.uiLabelCoin.text, store.uiLabelDiamond.text));
        Frames(27);
        Assert.Equal("60", store.uiLabelCoin.text);
        GameDataSave.SaveGoldNumber(10);
        store.UpdateMoney();
        Assert.Equal("10", store.uiLabelCoin.text);
    }

    [Fact]
    public void SevenDayCreatorsFindOrMakeTheirPanelAndForwardToIt()
    {
        // A bare creator makes its panel on the first Show, names it UI_SevenDay and parents it to
        // itself. Hide hides the panel but leaves the creator active.
        UI_SevenDay_Creator creator = Add<UI_SevenDay_Creator>("SevenDayCreator");
        creator.EnableButtons();
        Assert.False(creator.IsShowing());
        creator.Show();
        UI_SevenDay made = MonoInstance<UI_SevenDay>.instance;
        Assert.Equal(("UI_SevenDay", creator.transform), (made.name, made.transform.parent));
        Assert.True(creator.IsShowing());
        creator.Hide();
        Assert.False(creator.IsShowing());
        Assert.True(creator.gameObject.active);

        // The seven-day-and-buy creator forwards money, button state and visibility to its panel.
        // A second Show reuses the same panel, so the creator keeps a single child.
        UI_SevenDayAndLimitedBuy_Creator buyCreator = OpenGame().uiSevenDayAndBuyCreator;
        GameDataSave.SaveGoldNumber(70);
        GameDataSave.SaveDiamondNumber(5);
        buyCreator.Show();
        UI_SevenDayAndLimitedBuy panel = MonoInstance<UI_SevenDayAndLimitedBuy>.instance;
        Assert.Equal(buyCreator.transform, panel.transform.parent);
        Assert.True(buyCreator.IsShowing());
        Assert.Equal(("70", "5"), (panel.uiLabelCoin.text, panel.uiLabelDiamond.text));
        panel.buttons = new[] { Add<UIButton>("Buy", panel.transform) };
        buyCreator.DisableButtons();
        Assert.False(panel.buttons[0].isEnabled);
        GameDataSave.SaveGoldNumber(80);
        buyCreator.UpdateMoney();
        Assert.Equal("80", panel.uiLabelCoin.text);
        buyCreator.Hide();
        Assert.False(panel.gameObject.active);
        buyCreator.Show();
        Assert.Same(panel, MonoInstance<UI_SevenDayAndLimitedBuy>.instance);
        Assert.Equal(1, buyCreator.transform.childCount);
    }

    [Fact]
    public void GemFusionAreaSwitchesViewsTakesDropsOnEmptySlotsAndReturnsGems()
    {
        UI_Manage manage = OpenGame();
        // Fusion slots 0 and 1 are unlocked and slot 2 is locked. Gem 2002 is in the bag before
        // the weapon screen opens through main menu button 2.
        PlayerPrefs.SetString("GemFusingIsUnlock", "[true,true,false]");
        GameDataSave.GemBags[0] = 2002;
        GameDataSave.SaveGemBags();
        Click(manage.uiMainMenuCreator.buttons[2]);
        Frames(1);
        Assert.True(manage.uiWeaponMainCreator.IsShowing());
        UI_WeaponMain main = GameObject.Find("WeaponPanel").GetComponent<UI_WeaponMain>();
        UI_WeaponGemFusion fusion = main.uiWeaponGemFusion;
        Assert.True(fusion.buttonFusion.gameObject.active);
        Assert.False(fusion.IsShowingGemFusionWindow() || fusion.uiFunsionSingle.gameObject.active);
        Click(fusion.buttonFusion);
        Assert.True(main.isGemFusionShowing);
        Assert.True(fusion.uiFunsionSingle.gameObject.active);
        Assert.True(fusion.IsShowingGemFusionWindow());

        // DropGemSuccess accepts a drop on an empty slot's back button and returns its index. It
        // refuses a drop on a filled slot or on an object that is not a slot.
        int index = -1;
        Assert.True(fusion.DropGemSuccess(fusion.uiFunsionSingle.uiGemItems[1].buttonBacks.gameObject, ref index));
        Assert.Equal(1, index);
        fusion.EquipedGem(1, 2001);
        Assert.False(fusion.DropGemSuccess(fusion.uiFunsionSingle.uiGemItems[1].buttonBacks.gameObject, ref index));
        Assert.False(fusion.DropGemSuccess(fusion.buttonFusion.gameObject, ref index));
        // Closing the fusion window empties the slots and puts 2001 back into the first free bag
        // slot after 2002, and the bag shows its sprite.
        fusion.GemFusionClosedClicked();
        Assert.False(main.isGemFusionShowing);
        Assert.False(fusion.uiFunsionSingle.uiGemItems[1].hasEquipedGem);
        Assert.Equal(new[] { 2002, 2001, 0 }, GameDataSave.GemBags.Take(3));
        Assert.Equal("Ruby I", main.uiWeaponInfo.uiWeaponGenBag.gemSprites[1].spriteName);

        // With slot 1 fusing, row 0 shows uiLockedUnfusing, row 1 shows uiUnlock and row 2 shows
        // uiLocked. DisableButtons turns off even the locked row's button.
        PlayerPrefs.SetString("GemIsFusing", "[false,true,false]");
        fusion.Show(main);
        fusion.GemFusionClicked();
        Assert.False(fusion.uiFunsionSingle.gameObject.active);
        UI_WeaponGemFusionFusingItem[] rows = fusion.uiFusionFusingList.uiItems;
        Assert.True(rows[0].uiLockedUnfusing.gameObject.active && !rows[0].uiUnlock.gameObject.active);
        Assert.True(rows[1].uiUnlock.gameObject.active && !rows[1].uiLockedUnfusing.gameObject.active);
        Assert.True(rows[2].uiLocked.gameObject.active && !rows[2].uiUnlock.gameObject.active);
        fusion.DisableButtons();
        Assert.False(rows[2].uiLocked.button.isEnabled || fusion.buttonFusion.isEnabled);
    }

    [Fact]
    public void TutorialRunsOnTheFirstLevelOnlyAndRestoresTheFightButtonsAtTheEnd()
    {
        // With the save still on the first level, the tutorial starts at Stage1 once a frame
        // passes. One SetNextStage finishes it and re-enables the fight buttons, and a second
        // reaches Over. SetFlurry adds Step:1 to AndroidUnityInteract.events. On level 50101002 no
        // tutorial runs.
        UI_Manage manage = OpenGame();
        manage.uiFightingCreator.buttons = new[] { Add<UIButton>("Attack") };
        manage.uiFightingCreator.DisableButtons();
        Add<TutorialStageControl>("Tutorial");
        Frames(1);
        Assert.True(TutorialStageControl.IsTutorial());
        Assert.Equal(TutorialStage.Stage1_GenerateCombineAttack, TutorialStageControl.GetCurrentStage());
        TutorialStageControl.SetNextStage();
        Assert.True(TutorialStageControl.TutorialFinished());
        Assert.True(manage.uiFightingCreator.buttons[0].isEnabled);
        TutorialStageControl.SetNextStage();
        Assert.Equal(TutorialStage.Over, TutorialStageControl.GetCurrentStage());
        TutorialStageControl.SetFlurry();
        Assert.Equal("Step:1", AndroidUnityInteract.events.Last());

        GameDataSave.SaveCurrentBattleLevelID(50101002);
        Add<TutorialStageControl>("Tutorial");
        Frames(1);
        Assert.False(TutorialStageControl.IsTutorial());
    }

    [Fact]
    public void PopTweenWaitsThenScalesFromOneSizeToTheOther()
    {
        // PlayGemsEffect holds the current scale 2 for the first frames, then moves from
        // FromLocalScale 0.5 toward 1. The scale reads between 0.6 and 0.9 after 11 frames and
        // exactly 1 after 21.
        UI_TweenScaleRecover pop = Add<UI_TweenScaleRecover>("Pop");
        pop.FromLocalScale = new Vector3(0.5f, 0.5f, 0.5f);
        pop.transform.localScale = new Vector3(2, 2, 2);
        pop.PlayGemsEffect();
        Frames(4);
        Assert.Equal(2f, pop.transform.localScale.x);
        Frames(7);
        Assert.InRange(pop.transform.localScale.x, 0.6f, 0.9f);
        Frames(10);
        Assert.Equal(1f, pop.transform.localScale.x);
    }
}
