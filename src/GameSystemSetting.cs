/*
 * Prepares game data when this component wakes. On a first install it loads the game's data tables
 * and clears the saved first-start flag. When the stored version is anything but 1, it reloads or
 * migrates tables and saves the version. On the first Awake of the process it reads saved data,
 * picks the opening menu, measures the device to choose a performance tier and screen size, and
 * generates daily tasks and bonuses. The static fields keep these results for other classes;
 * PlayerGenerator, for example, reads systemPerformance.
 */
using UnityEngine;

public class GameSystemSetting : MonoBehaviour {
    /// <summary>
    /// Static and cleared at the end of the first Awake, so later wakes in the same process skip
    /// the per-process block at the bottom.
    /// </summary>
    public static bool IsFirstTimeStartGame = true;
    public static SystemPerformance systemPerformance;
    public static bool hasInitGamePerformance = false;
    public static ScreenSize screenSize = ScreenSize.SIZE_MIDDLE;

    void Awake() {
        if (GameDataSave.ReadIsFirstTimeStartGame()) {
            GameDataSave.SaveGameVersion();
            WeaponLoad.LoadWeaponInfo();
            GemInfoLoad.LoadGemInfo();
            GemInfoLoad.InitGemBags();
            PotionLoad.LoadPotionInfo();
            PlayerPropertiesLoad.LoadPlayerInitInfo();
            LevelUpLoad.LoadLevelInfo();
            TalentLoad.LoadTalentInfo();
            BattleLevelLoad.LoadBattleLevelInfo();
            PlayerPropertiesLoad.LoadAIInitInfo();
            DailyTaskLoad.LoadDailyTaskInfo();
            AchievementLoad.LoadAchievementInfo();
            DailyBonusLoad.LoadDailyBonusInfo();
            GiftPackLoad.LoadGiftPackInfo();
            // The flag is saved only after every loader has run, so if loading stops partway the
            // whole first-start block runs again on the next launch.
            GameDataSave.SaveIsFirstTimeStartGame(false);
        }
        // Runs for any stored version other than 1. Several steps use the Version/Update loaders
        // where the first-start block uses plain ones, and the block ends by saving the version.
        if (GameDataSave.ReadGameVersion() != 1) {
            WeaponLoad.LoadWeaponInfoVersion();
            WeaponLoad.UpdateMyWeaponInfoVersion();
            GemInfoLoad.LoadGemInfo();
            PotionLoad.LoadPotionInfo();
            PlayerPropertiesLoad.UpdatePlayerInitInfoVersion();
            LevelUpLoad.LoadLevelInfo();
            TalentLoad.LoadTalentInfo();
            BattleLevelLoad.LoadBattleLevelVersion();
            PlayerPropertiesLoad.LoadAIInitInfo();
            DailyTaskLoad.LoadDailyTaskInfo();
            AchievementLoad.LoadAchievementInfo();
            DailyBonusLoad.LoadDailyBonusInfo();
            GiftPackLoad.LoadGiftPackVersion();
            GameDataSave.SaveGameVersion();
        }
        if (IsFirstTimeStartGame) {
            // The menu shown after loading is set to MainMenu before saved data is read;
            // UISceneCtrl reads this value once loading is over.
            UISceneCtrl.loadInterface = UIInterface.MainMenu;
            GameDataSave.ReadAllDatasWhenStarts();
            IsFirstTimeStartGame = false;
            InitGamePerformaceSetting();

            AnimationInfoLoad.LoadAllAnimation();
            DailyTaskLoad.GenerateDailyTask();
            DailyBonusLoad.GenerateDailyBonus();
        }
    }

    public static void InitGamePerformaceSetting() {
        // Guarded so repeat calls keep the first measurement; the flag is static and holds for the
        // whole process.
        if (hasInitGamePerformance == true) {
            return;
        }
        hasInitGamePerformance = true;

        int graphicsMemory = SystemInfo.graphicsMemorySize;
        int systemMemory = SystemInfo.systemMemorySize;
        // The tier is chosen on the sum of both memory sizes. For example, 256 MB graphics plus
        // 512 MB system gives 768: not under 450, not under 550, graphics not under 100, under
        // 1000, so the tier is middle.
        int memory = graphicsMemory + systemMemory;
        systemPerformance = SystemPerformance.middle;
        if (memory < 450) {
            systemPerformance = SystemPerformance.low;
        } else if (memory < 550 || graphicsMemory < 100) {
            systemPerformance = SystemPerformance.low_middle;
        } else if (memory < 1000) {
            systemPerformance = SystemPerformance.middle;
        } else {
            systemPerformance = SystemPerformance.High;
        }
        // Checked after the tiers, so a small system or graphics memory forces low even when the
        // sum is large. For example, 2048 graphics with 256 system sums to 2304 (High), but 256 <
        // 300 makes it low.
        if (systemMemory < 300 || graphicsMemory < 50) {
            systemPerformance = SystemPerformance.low;
        }
        // Screen.height in pixels picks the bucket: under 300 mini, under 400 small, under 610
        // middle, over 1000 very large. Heights 610 through 1000 inclusive land in SIZE_LARGE.
        if (Screen.height < 300) {
            screenSize = ScreenSize.SIZE_MINI;
        } else if (Screen.height < 400) {
            screenSize = ScreenSize.SIZE_SMALL;
        } else if (Screen.height < 610) {
            screenSize = ScreenSize.SIZE_MIDDLE;
        } else if (Screen.height > 1000) {
            screenSize = ScreenSize.SIZE_VERY_LARGE;
        } else {
            screenSize = ScreenSize.SIZE_LARGE;
        }
        // Each tier sets the shader LOD cap, target frame rate and swipe minimum distance. The
        // caps of 401 and 501 exceed 400, which is the test PlayerGenerator.LoadShader uses before
        // swapping in normal-mapped materials.
        switch (systemPerformance) {
            case SystemPerformance.low:
            Shader.globalMaximumLOD = 200;
                Application.targetFrameRate = 30;
                MySwipeRecognizer.MinDistance = 0.02f;
                break;
            case SystemPerformance.low_middle:
                Shader.globalMaximumLOD = 200;
                Application.targetFrameRate = 30;
                MySwipeRecognizer.MinDistance = 0.02f;
                break;
            case SystemPerformance.middle:
                Shader.globalMaximumLOD = 401;
                Application.targetFrameRate = 30;
                MySwipeRecognizer.MinDistance = 0.06f;
                break;
            case SystemPerformance.High:
                Shader.globalMaximumLOD = 501;
                Application.targetFrameRate = 45;
                MySwipeRecognizer.MinDistance = 0.1f;
                break;
        }

        Debug.Log("SystemInfo.graphicsMemorySize:" + SystemInfo.graphicsMemorySize);
        Debug.Log("SystemInfo.graphicsShaderLevel:" + SystemInfo.graphicsShaderLevel);
        Debug.Log("SystemInfo.systemMemorySize:" + SystemInfo.systemMemorySize);
    }
}
