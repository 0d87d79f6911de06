// The scene the game's start needs, as the Unity scene holds it: its objects, their components and
// the fields the scene sets. Every root is built inactive; Activate wakes them in order.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class GameScene
{
    public static readonly List<GameObject> scene = new List<GameObject>();

    public static T Add<T>(string name, Transform parent = null) where T : Component
    {
        GameObject go = new GameObject(name);
        // Switched off before the component is added, so every component made here is added to an
        // inactive object.
        go.SetActive(false);
        if (parent != null)
        {
            go.transform.parent = parent;
            // A child switches its own flag back on: it stays inactive in the hierarchy while
            // anything above it is off, and becomes active once all of those are, without being
            // listed.
            go.SetActive(true);
        }
        else
        {
            // A root stays off and is listed for Activate, in call order.
            scene.Add(go);
        }
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Names the siblings prefix plus 1 to count, e.g. prefix Item and count 6 give Item1 to Item6;
    /// count 0 gives an empty array and a negative count makes Enumerable.Range throw.
    /// </summary>
    public static T[] AddMany<T>(string prefix, int count, Transform parent) where T : Component
    {
        return Enumerable.Range(1, count).Select(i => Add<T>(prefix + i, parent)).ToArray();
    }

    /// <summary>Builds the whole scene, inactive, and gives its screen holder.</summary>
    public static UI_Manage Build()
    {
        // Empties only the list: objects of an earlier Build are not destroyed, but Activate no
        // longer reaches them.
        scene.Clear();
        Add<GameSystemSetting>("GameSystem");
        Add<AudioController>("AudioController");
        FingerGestureManager fingers = Add<FingerGestureManager>("FingerGestures");
        // Both components sit on the FingerGestures object itself and reach the manager only
        // through these fields.
        fingers.mySwipeRecognizer = fingers.gameObject.AddComponent<MySwipeRecognizer>();
        fingers.tapTutorial = fingers.gameObject.AddComponent<TapTutorial>();

        UI_Manage manage = Add<UI_Manage>("UI Root");
        Transform ui = manage.transform;
        manage.uiGameLoading = Add<UI_GameLoading>("UI_GameLoading", ui);
        manage.uiCoinAndDiamond = Add<UI_CoinAndDiamond>("UI_CoinAndDiamond", ui);
        manage.uiCoinAndDiamond.uiLabelCoin = Add<UILabel>("LabelCoin", manage.uiCoinAndDiamond.transform);
        manage.uiCoinAndDiamond.uiLabelDiamond = Add<UILabel>("LabelDiamond", manage.uiCoinAndDiamond.transform);
        // Buttons keep the order of the names: buttons[0] is ButtonStore, [1] ButtonRole, [2]
        // ButtonWeapon, and the click handlers below pick them by index.
        manage.uiMainMenuCreator = AddScreen<UI_MainMenu_Creator>("UI_MainMenu", ui, "ButtonStore", "ButtonRole", "ButtonWeapon");
        manage.uiFightingLevelsCreator = AddScreen<UI_FightingLevels_Creator>("UI_FightingLevels", ui);
        manage.uiFightingReadyCreator = AddScreen<UI_FightingReady_Creator>("UI_FightingReady", ui);
        manage.uiFightingCreator = AddScreen<UI_Fighting_Creator>("UI_Fighting", ui);
        manage.uiRoleCreator = AddScreen<UI_Role_Creator>("UI_Role", ui);
        manage.uiWeaponMainCreator = AddScreen<UI_WeaponMain_Creator>("UI_WeaponMain", ui);
        // The weapon panel hangs under the weapon screen, which AddScreen switched off, so the
        // panel is inactive in the hierarchy until that screen is active.
        BuildWeaponMain(manage.uiWeaponMainCreator.transform);
        manage.uiAchievementCreator = AddScreen<UI_Achievement_Creator>("UI_Achievement", ui);
        manage.uiLimitedTimeBuyCreator = AddScreen<UI_LimitedTimeBuy_Creator>("UI_LimitedTimeBuy", ui);
        // Added with Add, not AddScreen, so this creator has no buttons array set and stays
        // switched on itself, as does the store creator below.
        manage.uiSevenDayAndBuyCreator = Add<UI_SevenDayAndLimitedBuy_Creator>("UI_SevenDayAndLimitedBuy_Creator", ui);
        // The seven-day and limited-buy panel as its prefab holds it, hidden under its creator.
        UI_SevenDayAndLimitedBuy buy = Add<UI_SevenDayAndLimitedBuy>("UI_SevenDayAndLimitedBuy", manage.uiSevenDayAndBuyCreator.transform);
        buy.uiLabelCoin = Add<UILabel>("LabelBuyCoin", buy.transform);
        buy.uiLabelDiamond = Add<UILabel>("LabelBuyDiamond", buy.transform);
        // Switches off the panel and both labels, so they stay hidden after Activate although Add
        // switched each of them on.
        buy.gameObject.SetActiveRecursively(false);
        manage.uiStoreCreator = Add<UI_Store_Creator>("UI_Store_Creator", ui);
        BuildStore(manage.uiStoreCreator.transform);
        // The menu's buttons open the store and the weapon screen, as the scene's button messages do.
        UIEventListener.Get(manage.uiMainMenuCreator.buttons[0].gameObject).onClick = go => manage.uiStoreCreator.Show();
        UIEventListener.Get(manage.uiMainMenuCreator.buttons[2].gameObject).onClick =
            go => UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_WeaponMain_Show);

        UIGenneratePlayer menuPlayer = Add<UIGenneratePlayer>("UIGenneratePlayer");
        menuPlayer.playerGenerate = menuPlayer.gameObject.AddComponent<PlayerGenerator>();
        menuPlayer.rotatePlayerCtrl = menuPlayer.gameObject.AddComponent<MyRotateAndMoveObject>();
        menuPlayer.cameraObject = Add<Camera>("PlayerCamera", menuPlayer.transform);
        // Made with new GameObject rather than Add, so the light is neither switched off nor
        // listed; under the inactive player root it still stays inactive until that root is
        // switched on.
        menuPlayer.lightObject = new GameObject("Light");
        menuPlayer.lightObject.transform.parent = menuPlayer.transform;

        GameSceneCtrl sceneCtrl = Add<GameSceneCtrl>("GameScene");
        sceneCtrl.scenesInit = Add<ScenesInit>("ScenesInit", sceneCtrl.transform);
        sceneCtrl.uiScenesCtrl = Add<UISceneCtrl>("UISceneCtrl", sceneCtrl.transform);
        sceneCtrl.uiScenesCtrl.cameraMoveRandom = Add<CameraMoveRandom>("Camera", sceneCtrl.uiScenesCtrl.transform);

        return manage;
    }

    public static void Activate()
    {
        // Children that Add switched on follow their root; those switched off by AddScreen,
        // BuildStore or the seven-day panel stay off until something switches them on.
        foreach (GameObject root in scene)
        {
            root.SetActive(true);
        }
    }

    public static T AddScreen<T>(string name, Transform parent, params string[] buttonNames) where T : UI_ScreenCreator
    {
        T screen = Add<T>(name, parent);
        screen.buttons = buttonNames.Select(b => Add<UIButton>(b, screen.transform)).ToArray();
        // Add switched the screen on because it has a parent; switching it off after its buttons
        // exist keeps the screen and its buttons hidden after Activate.
        screen.gameObject.SetActive(false);
        return screen;
    }

    /// <summary>The shop panel as its prefab holds it, hidden under its creator.</summary>
    public static UI_Store BuildStore(Transform parent)
    {
        UI_Store store = Add<UI_Store>("UI_Store", parent);
        Transform t = store.transform;
        store.uiLabelCoin = Add<UILabel>("LabelStoreCoin", t);
        store.uiLabelDiamond = Add<UILabel>("LabelStoreDiamond", t);
        store.buttonBack = Add<UIButton>("ButtonBack", t);
        store.buttonCoins = Add<UIButton>("ButtonCoins", t);
        store.buttonDiamond = Add<UIButton>("ButtonDiamond", t);
        store.uiButtonKind = Add<UI_Store_ButtonKinds>("ButtonKinds", t);
        store.uiButtonKind.uiStore = store;
        Transform kinds = store.uiButtonKind.transform;
        store.uiButtonKind.buttonCoin1 = Add<UIButton>("ButtonCoin1", kinds);
        store.uiButtonKind.buttonCoin2 = Add<UIButton>("ButtonCoin2", kinds);
        store.uiButtonKind.buttonDiamond1 = Add<UIButton>("ButtonDiamond1", kinds);
        store.uiButtonKind.buttonDiamond2 = Add<UIButton>("ButtonDiamond2", kinds);
        store.uiStoreCoinItems = AddMany<UI_Store_CoinItem>("Item", 6, t);
        foreach (UI_Store_CoinItem item in store.uiStoreCoinItems)
        {
            // Names built from the item's name, e.g. Item1Buy and Item1Sprite, give every child
            // its own name for GameObject.Find in Program's click command.
            item.buttonBuy = Add<UIButton>(item.name + "Buy", item.transform);
            item.SpriteCoin = Add<UISprite>(item.name + "Sprite", item.transform);
        }
        store.tweenTransform = Add<TweenTransform>("Panel", t);
        // From sits 800 units down on y, while To keeps the position it was made with; both are
        // parented to the store just below.
        store.tweenTransform.from = new GameObject("From").transform;
        store.tweenTransform.from.position = new Vector3(0, -800, 0);
        store.tweenTransform.to = new GameObject("To").transform;
        store.tweenTransform.from.parent = t;
        store.tweenTransform.to.parent = t;
        // NGUI's tweener calls the method named by callWhenFinished on this receiver when the
        // tween ends, so the string must match a method name on the store object's components
        // exactly.
        store.tweenTransform.eventReceiver = store.gameObject;
        store.tweenTransform.callWhenFinished = "InFinsihed";
        store.tweenTransform.enabled = false;
        store.gameObject.SetActiveRecursively(false);
        return store;
    }

    /// <summary>The weapon panel as its prefab holds it: the item panel with its gem bag, and the gem fusion area.</summary>
    public static UI_WeaponMain BuildWeaponMain(Transform parent)
    {
        UI_WeaponMain main = Add<UI_WeaponMain>("WeaponPanel", parent);
        main.uiWeaponInfo = Add<UI_WeaponInfo>("WeaponInfo", main.transform);
        UI_WeaponGemBag bag = main.uiWeaponInfo.uiWeaponGenBag = Add<UI_WeaponGemBag>("GemBag", main.uiWeaponInfo.transform);
        // One sprite per bag slot, GemSlot1 to GemSlot25 for the 25-slot bag; the length is read
        // from GameDataSave when this runs.
        bag.gemSprites = AddMany<UISprite>("GemSlot", GameDataSave.GemBags.Length, bag.transform);

        UI_WeaponGemFusion fusion = main.uiWeaponGemFusion = Add<UI_WeaponGemFusion>("GemFusion", main.transform);
        fusion.buttonFusion = Add<UIButton>("ButtonFusion", fusion.transform);
        fusion.uiFunsionSingle = Add<UI_WeaponGemFusionSingle>("FusionSingle", fusion.transform);
        fusion.uiFunsionSingle.uiGemItems = AddMany<UI_WeaponGemFusionSingleItem>("GemPlace", 3, fusion.uiFunsionSingle.transform);
        foreach (UI_WeaponGemFusionSingleItem place in fusion.uiFunsionSingle.uiGemItems)
        {
            place.buttonBacks = Add<UIButton>(place.name + "Back", place.transform);
            place.spriteGem = Add<UISprite>(place.name + "Sprite", place.transform);
        }
        fusion.uiFusionFusingList = Add<UI_WeaponGemFusionFusingList>("FusingList", fusion.transform);
        // One row per fusion slot, three rows for three slots; each row gets three views named
        // from it, e.g. FusingRow1Locked, FusingRow1Fusing and FusingRow1Idle, each with its own
        // Button child.
        fusion.uiFusionFusingList.uiItems = AddMany<UI_WeaponGemFusionFusingItem>("FusingRow", GameDataSave.GemIsFusing.Length, fusion.uiFusionFusingList.transform);
        foreach (UI_WeaponGemFusionFusingItem row in fusion.uiFusionFusingList.uiItems)
        {
            row.uiLocked = AddRowView<UI_WeaponGemFusionFusingLocked>(row.name + "Locked", row.transform);
            row.uiUnlock = AddRowView<UI_WeaponGemFusionFusingUnLock>(row.name + "Fusing", row.transform);
            row.uiLockedUnfusing = AddRowView<UI_WeaponGemFusionFusingUnLockUnfusing>(row.name + "Idle", row.transform);
        }
        return main;
    }

    static T AddRowView<T>(string name, Transform parent) where T : UI_WeaponGemFusionFusingLocked
    {
        T view = Add<T>(name, parent);
        view.button = Add<UIButton>(name + "Button", view.transform);
        return view;
    }

}
