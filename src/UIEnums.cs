/// <summary>
/// Small enumerations that the UI, fight and tutorial code switch on; SceneState tells a scene for
/// the menus from one for fighting.
/// </summary>
public enum SceneState { ForUI, ForFighting }

/// <summary>The screen UISceneCtrl opens once loading is over.</summary>
public enum UIInterface { GameLevel, MainMenu, WeaponMain_Equipments, WeaponMain_Gems, WeaponMain_potion, Role, GiftPack }

/// <summary>
/// UI_Manage.HandleMessage maps each of these values to the Show call of exactly one screen.
/// </summary>
public enum UI_Manage_Message { UMM_FightingLevels_Show, UMM_MainMenu_Show, UMM_WeaponMain_Show, UMM_Role_Show, UMM_Bundles_Show }

public enum ShowWeaponType { Equipment, Gems, Potion }

public enum StoreButtonKinds { None, Coin, Diamond }

public enum StoreShow { Coin, Diamond }

public enum WindowConfirmationButtons { bt_Select, bt_Cancel }

public enum UIPlayingCurrentWindow { WinUI, LoseUI }

/// <summary>
/// All_Recover is the only value, and UI_Fighting_Creator takes it to turn every button back on.
/// </summary>
public enum CenterOnButton { All_Recover }

/// <summary>Tutorial stages in play order; Over is last.</summary>
public enum TutorialStage { Stage1_GenerateCombineAttack, Over }

public enum ScaleState { None, ReadyToIncrease, Increase }

public enum AudioName { SFX_button_click, SFX_purchase_item, SFX_gold_add, SFX_diamond_add }
