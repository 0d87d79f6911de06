/*
 * Checks the game's data layer against the shipped tables. Each test starts from an empty save
 * through GameTest and wakes GameSystemSetting with StartGame, then reads results back through the
 * loaders and GameDataSave. Restart saves PlayerPrefs, wipes static state and starts again, so any
 * assert after it shows what the save kept rather than what memory held. Several tests write
 * PlayerPrefs keys directly to set up saved progress or an older save version. One test copies the
 * resource tables to a temp folder and appends malformed rows. Tier and Size clear
 * hasInitGamePerformance so the once-only performance setup runs again.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DataTests : GameTest
{
    [Fact]
    public void FirstStartLoadsEveryTableAndASecondStartReadsTheSaveBack()
    {
        // A first start must clear the first-time flag and write version 1 and the first battle
        // level. Weapon 3050001 starts owned and also gets a MyWeaponInfo entry, while 3050002
        // stays unowned.
        StartGame();
        Assert.False(GameDataSave.ReadIsFirstTimeStartGame());
        Assert.Equal(1, GameDataSave.ReadGameVersion());
        Assert.Equal(50101001, GameDataSave.ReadCurrentBattleLevelID());
        Assert.True(WeaponLoad.GetWeapInfo(3050001).isOwned);
        Assert.Equal(3050001, WeaponLoad.GetMyWeaponInfo(3050001).ID);
        Assert.False(WeaponLoad.GetWeapInfo(3050002).isOwned);

        // A purchase is made by flipping isOwned on the fetched info and handing it back through
        // SetWeapInfo. Restart then shows that the flag reached the save and not only the
        // in-memory table.
        WeaponInfo bought = WeaponLoad.GetWeapInfo(3020002);
        bought.isOwned = true;
        WeaponLoad.SetWeapInfo(bought);
        Restart();

        Assert.True(WeaponLoad.GetWeapInfo(3020002).isOwned);
        // After the restart the ID lists are rebuilt from the save: 9 weapons, swords listed from
        // 3020001 in table order, 4 owned-weapon entries and a 25-slot gem bag.
        Assert.Equal(9, GameDataSave.WeaponInfoIDs.Count);
        Assert.Equal(new[] { 3020001, 3020002, 3020003 }, GameDataSave.SwordIDs.Take(3));
        Assert.Equal(new[] { true, false, false }, GameDataSave.SwordOwned.Take(3));
        Assert.Equal(4, GameDataSave.myWeaponInfoIDs.Count);
        Assert.Equal(25, GameDataSave.GemBags.Length);
    }

    [Fact]
    public void VersionUpgradeReadsTheTablesOverTheSavedProgress()
    {
        // Builds a save as an older build would leave it. It has an edited level and gift pack,
        // two missing rows, a sword with a gem in socket 1 and socket 2 unlocked, and GameVersion
        // 0.
        StartGame();
        BattleLevelInfo level = BattleLevelLoad.GetBattleLevelInfo(50101001);
        level.getStars = 3;
        level.name = "Renamed";
        BattleLevelLoad.SetBattleLevelInfo(level);
        level = BattleLevelLoad.GetBattleLevelInfo(50101003);
        level.name = "Stale";
        BattleLevelLoad.SetBattleLevelInfo(level);
        GiftPackInfo pack = GiftPackLoad.GetGiftPackInfo(9002);
        pack.NowCost = 999;
        GameDataSave.SaveGiftPackInfo(pack);
        // Rows that the saved data lacks, as a newer table would have.
        PlayerPrefs.DeleteKey("BattleLevelInfo_50101002");
        PlayerPrefs.DeleteKey("GiftPackInfo_9001");
        MyWeaponInfo sword = WeaponLoad.GetMyWeaponInfo(3020001);
        sword.GemID1 = 2001;
        sword.hasUnLocked2 = true;
        WeaponLoad.SetMyWeaponInfo(sword);
        // Storing 0 makes the saved version older than the current 1, and that difference is what
        // sends the next start down the upgrade path.
        PlayerPrefs.SetInt("GameVersion", 0);
        Restart();

        // After the upgrade, progress fields come from the save: 3 stars, the level unlocked and
        // the first sword still owned. Descriptive fields come from the tables: both renamed
        // levels get their table names back, NowCost returns to 6, and the two deleted rows exist
        // again.
        Assert.Equal(1, GameDataSave.ReadGameVersion());
        level = BattleLevelLoad.GetBattleLevelInfo(50101001);
        Assert.Equal(3, level.getStars);
        Assert.True(level.hasUnLock);
        Assert.Equal("Training Yard", level.name);
        Assert.True(GameDataSave.SwordOwned[0]);
        Assert.Equal("Old Bridge", BattleLevelLoad.GetBattleLevelInfo(50101003).name);
        Assert.Equal(6, GiftPackLoad.GetGiftPackInfo(9002).NowCost);
        Assert.NotNull(GiftPackLoad.GetGiftPackInfo(9001));
        // The sword keeps its saved gem 2001 and its unlocked second socket, and hasUnLocked1
        // reads true.
        sword = WeaponLoad.GetMyWeaponInfo(3020001);
        Assert.Equal((true, 2001, true), (sword.hasUnLocked1, sword.GemID1, sword.hasUnLocked2));
    }

    [Fact]
    public void OncePerProcessStartSetsTierScreenAnimationsTasksAndBonus()
    {
        // With 256 graphics and 2048 system memory the start picks the High tier, and a height of
        // 720 gives SIZE_LARGE. The start also sets the shader LOD to 501 and the frame rate to
        // 45.
        SystemInfo.graphicsMemorySize = 256;
        SystemInfo.systemMemorySize = 2048;
        UnityEngine.Screen.height = 720;
        StartGame();
        // The same start chooses MainMenu as the screen to load, sets the swipe minimum to 0.1 and
        // fills the combine-attack animation list. It also stamps today as the daily task day and
        // puts daily bonus cycle 1 in place.
        Assert.Equal(UIInterface.MainMenu, UISceneCtrl.loadInterface);
        Assert.Equal(SystemPerformance.High, GameSystemSetting.systemPerformance);
        Assert.Equal(ScreenSize.SIZE_LARGE, GameSystemSetting.screenSize);
        Assert.Equal(501, Shader.globalMaximumLOD);
        Assert.Equal(45, Application.targetFrameRate);
        Assert.Equal(0.1f, MySwipeRecognizer.MinDistance);
        Assert.Equal(AnimationKind.CombineAttack, AnimationManager.aniCombineList[1].animationKind);
        Assert.Equal(AssistCal.GetCurrentDayTime(), GameDataSave.ReadDialyTaskToday());
        Assert.Equal(1, GameDataSave.ReadDailyBonusCurrentID());

        // A second start in the same process must not recompute the tier. hasInitGamePerformance
        // stays set, so a much smaller system memory still leaves High in place.
        SystemInfo.systemMemorySize = 100;
        StartGame();
        Assert.Equal(SystemPerformance.High, GameSystemSetting.systemPerformance);
    }

    /// <summary>
    /// Clears the once-only flag so InitGamePerformaceSetting runs again with the given memory
    /// sizes, then returns the tier it chose.
    /// </summary>
    static SystemPerformance Tier(int graphics, int system)
    {
        GameSystemSetting.hasInitGamePerformance = false;
        SystemInfo.graphicsMemorySize = graphics;
        SystemInfo.systemMemorySize = system;
        GameSystemSetting.InitGamePerformaceSetting();
        return GameSystemSetting.systemPerformance;
    }

    /// <summary>
    /// Same reset as Tier, but only the screen height changes and the screen size class is
    /// returned.
    /// </summary>
    static ScreenSize Size(int height)
    {
        GameSystemSetting.hasInitGamePerformance = false;
        UnityEngine.Screen.height = height;
        GameSystemSetting.InitGamePerformaceSetting();
        return GameSystemSetting.screenSize;
    }

    [Fact]
    public void PerformanceTierAndScreenSizeFollowMemoryAndHeight()
    {
        // The pairs are graphics and system memory. 100/340 gives low, and 128/384 and 90/800 give
        // low_middle. 256/512 gives middle with LOD 401. Both 512/290 and 40/2000 fall to low with
        // LOD 200, so a small value on either side pulls the tier down.
        Assert.Equal(SystemPerformance.low, Tier(100, 340));
        Assert.Equal(SystemPerformance.low_middle, Tier(128, 384));
        Assert.Equal(SystemPerformance.low_middle, Tier(90, 800));
        Assert.Equal(SystemPerformance.middle, Tier(256, 512));
        Assert.Equal(401, Shader.globalMaximumLOD);
        Assert.Equal(SystemPerformance.low, Tier(512, 290));
        Assert.Equal(SystemPerformance.low, Tier(40, 2000));
        Assert.Equal(200, Shader.globalMaximumLOD);
        // Heights on each side of the bounds show the cut-offs: 299 is mini, 399 small, 609
        // middle, 1000 still large and 1001 very large.
        Assert.Equal(ScreenSize.SIZE_MINI, Size(299));
        Assert.Equal(ScreenSize.SIZE_SMALL, Size(399));
        Assert.Equal(ScreenSize.SIZE_MIDDLE, Size(609));
        Assert.Equal(ScreenSize.SIZE_LARGE, Size(1000));
        Assert.Equal(ScreenSize.SIZE_VERY_LARGE, Size(1001));
    }

    [Fact]
    public void EachLoaderGivesBackWhatItLoaded()
    {
        // Spot-checks one row from each table after a start. This covers enum fields parsed from
        // codes, parallel lists kept in the same order, and rows whose optional columns are empty.
        StartGame();
        WeaponInfo shield = WeaponLoad.GetWeapInfo(3030002);
        Assert.Equal(("Tower Shield", WeaponType.Shield, 30, PriceType.Gold, 2000), (shield.name, shield.weaponType, shield.defense, shield.priceType, shield.price));
        Assert.Equal((PriceType.Free, GemType.Guard, PriceType.Diamond, GemType.Avoid), (shield.inlayPriceType1, shield.gemType1, shield.inlayPriceType3, shield.gemType3));
        GemInfo gem = GemInfoLoad.GetGemInfo(2004);
        Assert.Equal((GemType.Crit, GemLevel.HighLevel, PriceType.Diamond, 30, 800), (gem.gemType, gem.gemLevel, gem.priceType, gem.price, gem.sellPrice));
        Assert.Equal(4002, PotionLoad.GetPotionInfo(PotionType.Anger).ID);
        Assert.Equal(2, PotionLoad.GetPotionInfo(4003).para1);
        LevelUpInfo levelTwo = LevelUpLoad.GetLevelUpInfo(2);
        Assert.Equal(new[] { PriceType.Gold, PriceType.Diamond }, levelTwo.priceTypes);
        Assert.Equal(new[] { 300, 5 }, levelTwo.priceRewards);
        // Level 3 has no price rewards, and its priceTypes is expected to stay null rather than
        // become an empty array.
        Assert.Null(LevelUpLoad.GetLevelUpInfo(3).priceTypes);
        Assert.Equal((TalentType.Bleed, 20), (TalentLoad.GetTalentInfo(5003).talentType, TalentLoad.GetTalentInfo(5003).para2));
        BattleLevelInfo boss = BattleLevelLoad.GetBattleLevelInfo(50101007);
        Assert.Equal((BattleLevelType.Boss, 6002, 500, RewardType.Weapon, RewardType.Coins, RewardType.Gem, 2006),
            (boss.levelType, boss.enemy_ID, boss.rewardCoins, boss.dropItemsType_FirstTime, boss.dropItemsType_Additional, boss.rewardItemsType, boss.rewardItemsID));
        // An empty additional-drop column reads as RewardType.Null.
        Assert.Equal(RewardType.Null, BattleLevelLoad.GetBattleLevelInfo(50101001).dropItemsType_Additional);
        // Chapter 1 of difficulty 1 lists the seven levels from 50101001 to 50101007 in order,
        // while difficulty 2 has an empty chapter list.
        Assert.Equal(Enumerable.Range(0, 7).Select(i => 50101001 + i), BattleLevelLoad.GetChapterInfo(1, 1).levelList);
        Assert.Equal(new[] { 1 }, BattleLevelLoad.GetDifficultyInfo(1).chapterList);
        Assert.Empty(BattleLevelLoad.GetDifficultyInfo(2).chapterList);
        Assert.Equal(DialyTaskType.ShieldDefendSuccess, DailyTaskLoad.GetDailyTaskInfo(7004).taskType);
        DailyBonusInfo bonus = DailyBonusLoad.GetDailyBonusInfo(1);
        // Reward types and IDs are parallel lists. For example, index 0 is Coins with 200, index 2
        // is Potion 4001 and index 5 is Gem 2001.
        Assert.Equal(new[] { RewardType.Coins, RewardType.Coins, RewardType.Potion, RewardType.Diamond, RewardType.Exp, RewardType.Gem, RewardType.Diamond }, bonus.rewardTypeList);
        Assert.Equal(new[] { 200, 300, 4001, 5, 100, 2001, 10 }, bonus.rewardIDList);
        Assert.Equal(RewardType.Weapon, DailyBonusLoad.GetDailyBonusInfo(2).rewardTypeList[6]);
        GiftPackInfo pack = GiftPackLoad.GetGiftPackInfo(9001);
        Assert.Equal((true, 72), (pack.isCycle, pack.showTime));
        Assert.Equal(new[] { RewardType.Diamond, RewardType.Potion, RewardType.Gem }, pack.rewardTypeList);
        // The three gift pack lists line up by index. The diamond reward has ID 0 and amount 300,
        // while the gem reward is 2006 with amount 1.
        Assert.Equal(new[] { 0, 4001, 2006 }, pack.rewardIDList);
        Assert.Equal(new[] { 300, 5, 1 }, pack.rewardNumberList);
        Assert.Equal(new[] { RewardType.Coins, RewardType.Weapon }, GiftPackLoad.GetGiftPackInfo(9002).rewardTypeList);
        Assert.Equal((PriceType.Diamond, 10), (AchievementLoad.GetAchievementInfo(8002).rewardType, AchievementLoad.GetAchievementInfo(8002).reward));
        Assert.Equal((3020001, 500), (PlayerPropertiesLoad.GetPlayerInfo().weaponID, PlayerPropertiesLoad.GetPlayerInfo().hp));
        // The current AI is enemy 6001 with two attacks, both NormalAttack, whose diff values are
        // 1 and 2.
        AIPlayerProperties ai = PlayerPropertiesLoad.GetCurrentAIInfo();
        Assert.Equal(6001, ai.ID);
        Assert.Equal(new[] { AnimationKind.NormalAttack, AnimationKind.NormalAttack }, ai.atk_type_kind);
        Assert.Equal(new[] { 1, 2 }, ai.atk_type_diff);
    }

    [Fact]
    public void RareGemsInTheBagBecomeOwnedInstancesWithUniqueIDs()
    {
        // Puts rare gem 2006 in slots 0 and 2 around common gem 2001, saves the bag and runs
        // InitGemBags. Each rare copy must become its own MyGemInfo with a fresh ID written back
        // into its slot, while 2001 stays as it is.
        StartGame();
        GameDataSave.GemBags[0] = 2006;
        GameDataSave.GemBags[1] = 2001;
        GameDataSave.GemBags[2] = 2006;
        GameDataSave.SaveGemBags();
        GemInfoLoad.InitGemBags();

        int first = GameDataSave.GemBags[0];
        Assert.Equal(2001, GameDataSave.GemBags[1]);
        Assert.DoesNotContain(first, new[] { 2006, GameDataSave.GemBags[2] });
        MyGemInfo gem = Assert.IsType<MyGemInfo>(GemInfoLoad.GetGemInfo(first));
        // The new instance carries its own ID, keeps the RareGem level and starts with
        // currentAttack 50.
        Assert.Equal((first, 50, GemLevel.RareGem), (gem.MyID, gem.currentAttack, gem.gemLevel));
        // GetRareGemIDs holds exactly the two new IDs. The OrderBy puts first in front so the
        // check does not depend on the order the loader returns.
        Assert.Equal(new[] { first, GameDataSave.GemBags[2] }, GemInfoLoad.GetRareGemIDs().OrderBy(i => i == first ? 0 : 1));

        // Deleting an instance removes its ID from the rare list, and GetGemInfo then gives null
        // for it.
        GemInfoLoad.DeleteMyGemInfo(first);
        Assert.DoesNotContain(first, GemInfoLoad.GetRareGemIDs());
        Assert.Null(GemInfoLoad.GetGemInfo(first));
    }

    [Fact]
    public void IsReachTopCapsTheStatOfTheGemsType()
    {
        // Attack is one below its cap while defense and hp sit at theirs. Warrior reads false
        // because attack is short, and Guard reads true. Life turns false once hp drops by one,
        // while Crit still reads true.
        MyGemInfo gem = new MyGemInfo { currentAttack = ParamLoader.MaxAttack - 1, currentDefense = ParamLoader.MaxDefense, currentHp = ParamLoader.MaxHp };
        gem.gemType = GemType.Warrior;
        Assert.False(gem.IsReachTop());
        gem.gemType = GemType.Guard;
        Assert.True(gem.IsReachTop());
        gem.currentHp--;
        gem.gemType = GemType.Life;
        Assert.False(gem.IsReachTop());
        gem.gemType = GemType.Crit;
        Assert.True(gem.IsReachTop());
    }

    [Fact]
    public void PlayerTotalsAddEquipmentGemsTalentPointsAndOwnedTalents()
    {
        // Puts gem 2001 in socket 1 and 2003 in socket 2, then writes talent point counts straight
        // into the save as a JSON array: 2 at index 0, 3 at index 7 and 1 at index 13.
        StartGame();
        MyWeaponInfo sword = WeaponLoad.GetMyWeaponInfo(3020001);
        sword.GemID1 = 2001;
        sword.GemID2 = 2003;
        WeaponLoad.SetMyWeaponInfo(sword);
        PlayerPrefs.SetString("TalentCurrentSkillsNum", "[2,0,0,0,0,0,0,3,0,0,0,0,0,1,0,0,0,0]");
        PlayerProperties pro = new PlayerProperties();

        PlayerPropertiesLoad.AddWeaponAndTalentProperties(pro, PlayerPropertiesLoad.GetPlayerInfo());
        // Sword 10 + ruby 5 + 3 points * 2; socket 2 is locked, so the emerald counts nothing.
        Assert.Equal(21, pro.attackNormalHurt);
        // The sums are written out term by term: BloodMax 2*10+30+60 = 110 and ShieldNumber
        // 1+12+3+5 = 21. Crit and avoid each end at 0.01.
        Assert.Equal(2 * 10 + 30 + 60, pro.BloodMax);
        Assert.Equal(1 + 12 + 3 + 5, pro.ShieldNumber);
        Assert.Equal(0.01f, pro.crit, 4);
        Assert.Equal(0.01f, pro.avoid, 4);

        // Owning talents 0 and 2 adds 3 more attack, taking it from 21 to 24. It turns bleed on
        // with probability 0.1, hurt ratio 0.2 and duration 3, while moreCoinsOn and
        // attackChargeOn stay false.
        PlayerPrefs.SetString("TalentOwned", "[true,false,true]");
        TalentLoad.AddPlayerTalent(pro);
        Assert.Equal(24, pro.attackNormalHurt);
        Assert.True(pro.talentAddPara.bleedOn);
        Assert.Equal((0.1f, 0.2f, 3f), (pro.talentAddPara.bleedProbability, pro.talentAddPara.bleedHurtRatio, pro.talentAddPara.bleedDurationTime));
        Assert.Equal((false, false), (pro.talentAddPara.moreCoinsOn, pro.talentAddPara.attackChargeOn));
    }

    [Fact]
    public void DailyTasksAreFourDistinctTasksADay()
    {
        // Today's set must be four different IDs between 7001 and 7009, drawn from the nine tasks
        // kept in table order. A restart keeps the same four instead of drawing again.
        StartGame();
        int[] today = GameDataSave.DialyTaskTodayIDs.ToArray();
        Assert.Equal(4, today.Distinct().Count());
        Assert.All(today, id => Assert.InRange(id, 7001, 7009));
        Assert.Equal(Enumerable.Range(7001, 9), GameDataSave.DialyTaskIDs.Take(9));
        Restart();
        Assert.Equal(today, GameDataSave.DialyTaskTodayIDs);

        // IfDailyTaskItemFinished gives false for a null task. For 7001 it reports the saved kill
        // count through count: 4 kills is not done and 5 is.
        int count = -1;
        Assert.False(DailyTaskLoad.IfDailyTaskItemFinished(null, ref count));
        PlayerPrefs.SetInt("DialyTaskKillEnemy", 4);
        Assert.False(DailyTaskLoad.IfDailyTaskItemFinished(DailyTaskLoad.GetDailyTaskInfo(7001), ref count));
        Assert.Equal(4, count);
        PlayerPrefs.SetInt("DialyTaskKillEnemy", 5);
        Assert.True(DailyTaskLoad.IfDailyTaskItemFinished(DailyTaskLoad.GetDailyTaskInfo(7001), ref count));
    }

    [Fact]
    public void DailyBonusMovesOnAfterSevenDaysWrapsAndRestartsOnAnUnknownCycle()
    {
        // Walks the bonus cycle. 6 claimed days keep cycle 1, and 7 move to cycle 2 with the day
        // count reset. 7 days in cycle 3 wrap back to 1. An unknown cycle 99 restarts at 1 with 0
        // days even though only 4 were claimed.
        StartGame();
        Assert.Equal((1, 0), (GameDataSave.ReadDailyBonusCurrentID(), GameDataSave.ReadDailyBonusRewardDays()));
        GameDataSave.SaveDailyBonusRewardDays(6);
        DailyBonusLoad.GenerateDailyBonus();
        Assert.Equal((1, 6), (GameDataSave.ReadDailyBonusCurrentID(), GameDataSave.ReadDailyBonusRewardDays()));
        GameDataSave.SaveDailyBonusRewardDays(7);
        DailyBonusLoad.GenerateDailyBonus();
        Assert.Equal((2, 0), (GameDataSave.ReadDailyBonusCurrentID(), GameDataSave.ReadDailyBonusRewardDays()));
        GameDataSave.SaveDailyBonusCurrentID(3);
        GameDataSave.SaveDailyBonusRewardDays(7);
        DailyBonusLoad.GenerateDailyBonus();
        Assert.Equal(1, GameDataSave.ReadDailyBonusCurrentID());
        GameDataSave.SaveDailyBonusCurrentID(99);
        GameDataSave.SaveDailyBonusRewardDays(4);
        DailyBonusLoad.GenerateDailyBonus();
        Assert.Equal((1, 0), (GameDataSave.ReadDailyBonusCurrentID(), GameDataSave.ReadDailyBonusRewardDays()));
    }

    [Fact]
    public void LoadersSkipBlankAndShortRowsAndKeepDefaultsForUnknownCodes()
    {
        // Copies the shipped tables into a per-process temp folder and points Resources.root
        // there, so the appended rows change only the copy. GameTest's constructor sets the root
        // back before the next test.
        string root = Path.Combine(Path.GetTempPath(), "swordgame-tables-" + System.Environment.ProcessId);
        foreach (string file in Directory.GetFiles(Resources.root, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(root, Path.GetRelativePath(Resources.root, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target, true);
        }
        Resources.root = root;
        // Gem 2098 has too few columns, 2099 is full-length but has unknown codes, and blank lines
        // surround both. Gift pack 9099 is short and 9098 has a non-boolean cycle flag. Task 7099
        // is short.
        File.AppendAllText(Path.Combine(root, "Configure/gem.txt"), "\n2098,Broken\n2099,Odd,9,9,1,1,1,1,1,x:9:5,0\n\n");
        File.AppendAllText(Path.Combine(root, "Configure/GiftPack.txt"), "9099,TRUE\n9098,maybe,5,3,x:1:100\n");
        File.AppendAllText(Path.Combine(root, "Configure/dailyTask.txt"), "\n7099,x\n");
        StartGame();

        // The gem table ends with seven IDs, and 2099 is among them. Its unknown codes keep the
        // defaults None, Free, None and 0 while its price 5 is still read. Only 9098 joins the
        // gift packs and reads isCycle false, and the task count stays at 9.
        Assert.Equal(7, GameDataSave.GemInfoIDs.Count);
        GemInfo odd = GemInfoLoad.GetGemInfo(2099);
        Assert.Equal((GemType.None, PriceType.Free, 5, PriceType.None, 0), (odd.gemType, odd.priceType, odd.price, odd.sellPriceType, odd.sellPrice));
        Assert.Equal(new[] { 9001, 9002, 9098 }, GameDataSave.GiftPackInfoIDs);
        Assert.False(GiftPackLoad.GetGiftPackInfo(9098).isCycle);
        Assert.Equal(9, GameDataSave.DialyTaskInfoIDs.Count);
        Directory.Delete(root, true);
    }
}
