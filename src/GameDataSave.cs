/*
 * Three storage shapes sit over PlayerPrefs: whole objects through SaveRow and ReadRow, fixed
 * arrays through ReadArray at their in-memory length, and plain ints or strings with a default for
 * the unsaved case. The AI, potion, rare gem and talent property entries arrive as text the caller
 * has already built and are stored as given. Because ReadAllDatasWhenStarts assigns new list and
 * array objects, references taken before it keep the old contents. A Load...Over called partway
 * through a load saves only the IDs added so far.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

/// <summary>
/// The saved progress and loaded tables, over PlayerPrefs. Rows are kept as LitJson text under
/// "&lt;kind&gt;_&lt;ID&gt;"; reading a row never saved gives null. The ID lists and fixed arrays
/// live in memory: the loaders fill them, Load...Over and Save... write them, and
/// ReadAllDatasWhenStarts reads every one back.
/// </summary>
public static class GameDataSave
{
	/// <summary>
	/// ID lists of the loaded tables; each is written whole under its own field name by the
	/// matching Load...Over.
	/// </summary>
	public static List<int> BattleLevelInfoIDs = new List<int>();
	public static List<int> BattleChapterInfoIDs = new List<int>();
	public static List<int> BattleDifficultyInfoIDs = new List<int>();
	public static List<int> DailyBonusInfoIDs = new List<int>();
	public static List<int> DialyTaskInfoIDs = new List<int>();
	public static List<int> AchievementInfoIDs = new List<int>();
	public static List<int> GemInfoIDs = new List<int>();
	public static List<int> GiftPackInfoIDs = new List<int>();
	public static List<int> LevelUpInfoIDs = new List<int>();
	public static List<int> TalentInfoIDs = new List<int>();
	public static List<int> WeaponInfoIDs = new List<int>();
	/// <summary>
	/// IDs of the player's own item copies; SaveMyWeaponInfo also writes this list whenever it adds
	/// a new ID.
	/// </summary>
	public static List<int> myWeaponInfoIDs = new List<int>();

	/// <summary>30 of each weapon kind, as WeaponLoad keeps; the Owned flags run beside them.</summary>
	public static int[] SwordIDs = new int[30];
	public static int[] ShieldIDs = new int[30];
	public static int[] HelmetIDs = new int[30];
	public static int[] ArmorIDs = new int[30];
	public static bool[] SwordOwned = new bool[30];
	public static bool[] ShieldOwned = new bool[30];
	public static bool[] HelmetOwned = new bool[30];
	public static bool[] ArmorOwned = new bool[30];
	/// <summary>25 gem bag slots; 0 is an empty slot.</summary>
	public static int[] GemBags = new int[25];
	/// <summary>
	/// GemIDs, PotionIDs, TalentIDs and TalentOwned hold 100 entries each and are read back at
	/// their current length, so a longer saved array is cut.
	/// </summary>
	public static int[] GemIDs = new int[100];
	public static int[] PotionIDs = new int[100];
	public static int[] TalentIDs = new int[100];
	public static bool[] TalentOwned = new bool[100];
	/// <summary>18 talent slots, three groups of six.</summary>
	public static int[] TalentCurrentSkillsNum = new int[18];
	public static int[] DialyTaskIDs = new int[100];
	/// <summary>
	/// The four tasks drawn for today, with a reward flag at the same index in
	/// DialyTaskTodayRewards.
	/// </summary>
	public static int[] DialyTaskTodayIDs = new int[4];
	public static bool[] DialyTaskTodayRewards = new bool[4];
	/// <summary>Three fusion slots.</summary>
	public static bool[] GemIsFusing = new bool[3];
	/// <summary>
	/// Unlock flag of each fusion slot, at the same index as its GemIsFusing flag.
	/// </summary>
	public static bool[] GemFusingIsUnlock = new bool[3];

	#region storage
	/// <summary>
	/// Overwrites whatever the key held with the LitJson text of the object.
	/// </summary>
	static void SaveRow(string key, object row)
	{
		PlayerPrefs.SetString(key, JsonMapper.ToJson(row));
	}

	/// <summary>
	/// Reads the key's text and maps it onto a new T; GetString gives the empty string for a
	/// missing key.
	/// </summary>
	static T ReadRow<T>(string key) where T : class
	{
		return JsonMapper.ToObject<T>(PlayerPrefs.GetString(key));
	}

	static void SaveList(string key, List<int> list)
	{
		SaveRow(key, list);
	}

	static List<int> ReadList(string key)
	{
		// A missing list comes back empty rather than null, so callers can add to it straight
		// away.
		return ReadRow<List<int>>(key) ?? new List<int>();
	}

	/// <summary>Reads a saved array, keeping the in-memory length; missing data gives a fresh one.</summary>
	static T[] ReadArray<T>(string key, int length)
	{
		// Copies as many saved entries as fit: 20 saved entries into a length of 25 leave the last
		// 5 at their default, and 30 saved entries into 25 keep only the first 25.
		T[] array = new T[length];
		T[] saved = ReadRow<T[]>(key);
		if (saved != null)
		{
			System.Array.Copy(saved, array, System.Math.Min(saved.Length, length));
		}
		return array;
	}

	static void AddInt(string key)
	{
		// A key never set reads as 0, so the first call stores 1.
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + 1);
	}
	#endregion

	#region start and version
	/// <summary>Reads back every ID list and array that the game reads from memory.</summary>
	public static void ReadAllDatasWhenStarts()
	{
		// Run before the loaders, the lists start from the saved IDs, which AchievementLoad's
		// Contains check keeps from doubling.
		BattleLevelInfoIDs = ReadList("BattleLevelInfoIDs");
		BattleChapterInfoIDs = ReadList("BattleChapterInfoIDs");
		BattleDifficultyInfoIDs = ReadList("BattleDifficultyInfoIDs");
		DailyBonusInfoIDs = ReadList("DailyBonusInfoIDs");
		DialyTaskInfoIDs = ReadList("DialyTaskInfoIDs");
		AchievementInfoIDs = ReadList("AchievementInfoIDs");
		GemInfoIDs = ReadList("GemInfoIDs");
		GiftPackInfoIDs = ReadList("GiftPackInfoIDs");
		LevelUpInfoIDs = ReadList("LevelUpInfoIDs");
		TalentInfoIDs = ReadList("TalentInfoIDs");
		WeaponInfoIDs = ReadList("WeaponInfoIDs");
		// The own-copy ID list is read through InitMyWeaponInfo, which uses the same key
		// SaveMyWeaponInfo writes.
		InitMyWeaponInfo();
		ReadSwordIDs();
		ReadShieldIDs();
		ReadHelmetIDs();
		ReadArmorIDs();
		SwordOwned = ReadArray<bool>("SwordOwned", 30);
		ShieldOwned = ReadArray<bool>("ShieldOwned", 30);
		HelmetOwned = ReadArray<bool>("HelmetOwned", 30);
		ArmorOwned = ReadArray<bool>("ArmorOwned", 30);
		ReadGemBags();
		GemIDs = ReadArray<int>("GemIDs", GemIDs.Length);
		PotionIDs = ReadArray<int>("PotionIDs", PotionIDs.Length);
		ReadTalentIDs();
		ReadTalentOwned();
		ReadTalentCurrentSkillsNum();
		ReadDialyTaskIDs();
		// The today arrays keep 4 entries, task ID and reward flag matched by index.
		DialyTaskTodayIDs = ReadArray<int>("DialyTaskTodayIDs", 4);
		DialyTaskTodayRewards = ReadArray<bool>("DialyTaskTodayRewards", 4);
		ReadGemIsFusing();
		ReadGemFusingIsUnlock();
	}

	/// <summary>True until SaveIsFirstTimeStartGame(false), so on empty saved data.</summary>
	public static bool ReadIsFirstTimeStartGame()
	{
		return PlayerPrefs.GetInt("IsFirstTimeStartGame", 1) == 1;
	}

	public static void SaveIsFirstTimeStartGame(bool value)
	{
		// Stored as 1 or 0, the same encoding ReadIsFirstTimeStartGame tests against.
		PlayerPrefs.SetInt("IsFirstTimeStartGame", value ? 1 : 0);
	}

	/// <summary>0 while no version was saved.</summary>
	public static int ReadGameVersion()
	{
		return PlayerPrefs.GetInt("GameVersion", 0);
	}

	/// <summary>Saves this build's data version, 1.</summary>
	public static void SaveGameVersion()
	{
		PlayerPrefs.SetInt("GameVersion", 1);
	}

	/// <summary>
	/// Saves the list as it stands, so it belongs after the loader's last Add.
	/// </summary>
	public static void LoadWeaponInfoOver()
	{
		SaveList("WeaponInfoIDs", WeaponInfoIDs);
	}

	public static void LoadGemOver()
	{
		SaveList("GemInfoIDs", GemInfoIDs);
	}

	public static void LoadPlayerInfoOver()
	{
		// Saves the own-copy ID list, myWeaponInfoIDs, under the key InitMyWeaponInfo reads.
		SaveList("myWeaponInfoIDs", myWeaponInfoIDs);
	}

	public static void LoadLevelUpInfoOver()
	{
		SaveList("LevelUpInfoIDs", LevelUpInfoIDs);
	}

	public static void LoadTalentInfoOver()
	{
		SaveList("TalentInfoIDs", TalentInfoIDs);
	}

	public static void LoadBattleLevelInfoOver()
	{
		SaveList("BattleLevelInfoIDs", BattleLevelInfoIDs);
	}

	public static void LoadBattleChapterInfoOver()
	{
		SaveList("BattleChapterInfoIDs", BattleChapterInfoIDs);
	}

	public static void LoadBattleDifficultyInfoOver()
	{
		SaveList("BattleDifficultyInfoIDs", BattleDifficultyInfoIDs);
	}

	public static void LoadDialyTaskInfoOver()
	{
		SaveList("DialyTaskInfoIDs", DialyTaskInfoIDs);
	}

	public static void LoadAchievementInfoOver()
	{
		SaveList("AchievementInfoIDs", AchievementInfoIDs);
	}

	public static void LoadDailyBonusInfoOver()
	{
		SaveList("DailyBonusInfoIDs", DailyBonusInfoIDs);
	}

	public static void LoadGiftPackInfoOver()
	{
		SaveList("GiftPackInfoIDs", GiftPackInfoIDs);
	}
	#endregion

	#region weapons
	/// <summary>
	/// Counts are plain ints; the Read methods give 0 while nothing was saved.
	/// </summary>
	public static void SaveSwordNumber(int n) { PlayerPrefs.SetInt("SwordNumber", n); }
	public static void SaveShieldNumber(int n) { PlayerPrefs.SetInt("ShieldNumber", n); }
	public static void SaveHelmetNumber(int n) { PlayerPrefs.SetInt("HelmetNumber", n); }
	public static void SaveArmorNumber(int n) { PlayerPrefs.SetInt("ArmorNumber", n); }
	public static int ReadSwordNumber() { return PlayerPrefs.GetInt("SwordNumber"); }
	public static int ReadShieldNumber() { return PlayerPrefs.GetInt("ShieldNumber"); }
	public static int ReadHelmetNumber() { return PlayerPrefs.GetInt("HelmetNumber"); }
	public static int ReadArmorNumber() { return PlayerPrefs.GetInt("ArmorNumber"); }
	/// <summary>
	/// The ID arrays are written whole and read back at 30 entries.
	/// </summary>
	public static void SaveSwordIDs() { SaveRow("SwordIDs", SwordIDs); }
	public static void SaveShieldIDs() { SaveRow("ShieldIDs", ShieldIDs); }
	public static void SaveHelmetIDs() { SaveRow("HelmetIDs", HelmetIDs); }
	public static void SaveArmorIDs() { SaveRow("ArmorIDs", ArmorIDs); }
	public static void ReadSwordIDs() { SwordIDs = ReadArray<int>("SwordIDs", 30); }
	public static void ReadShieldIDs() { ShieldIDs = ReadArray<int>("ShieldIDs", 30); }
	public static void ReadHelmetIDs() { HelmetIDs = ReadArray<int>("HelmetIDs", 30); }
	public static void ReadArmorIDs() { ArmorIDs = ReadArray<int>("ArmorIDs", 30); }
	public static void SaveSwordOwned() { SaveRow("SwordOwned", SwordOwned); }
	public static void SaveShieldOwned() { SaveRow("ShieldOwned", ShieldOwned); }
	public static void SaveHelmetOwned() { SaveRow("HelmetOwned", HelmetOwned); }
	public static void SaveArmorOwned() { SaveRow("ArmorOwned", ArmorOwned); }

	public static void SaveWeaponInfo(WeaponInfo info)
	{
		// Keyed by the row's ID, e.g. WeaponInfo_101 for ID 101, so saving another row with the
		// same ID replaces it.
		SaveRow("WeaponInfo_" + info.ID, info);
	}

	public static WeaponInfo ReadWeaponInfo(int ID)
	{
		return ReadRow<WeaponInfo>("WeaponInfo_" + ID);
	}

	/// <summary>Saves the player's own copy of an item and lists its ID.</summary>
	public static void SaveMyWeaponInfo(MyWeaponInfo info)
	{
		// The ID is listed and the list saved only the first time; the row itself is written on
		// every call.
		if (!myWeaponInfoIDs.Contains(info.ID))
		{
			myWeaponInfoIDs.Add(info.ID);
			SaveList("myWeaponInfoIDs", myWeaponInfoIDs);
		}
		SaveRow("MyWeaponInfo_" + info.ID, info);
	}

	public static MyWeaponInfo ReadMyWeaponInfo(int ID)
	{
		return ReadRow<MyWeaponInfo>("MyWeaponInfo_" + ID);
	}

	/// <summary>Reads back the IDs of the player's own copies.</summary>
	public static void InitMyWeaponInfo()
	{
		myWeaponInfoIDs = ReadList("myWeaponInfoIDs");
	}
	#endregion

	#region gems
	public static void SaveGemNumber(int n) { PlayerPrefs.SetInt("GemNumber", n); }
	/// <summary>
	/// The gem ID array is written whole and comes back at its current length in
	/// ReadAllDatasWhenStarts.
	/// </summary>
	public static void SaveGemIDs() { SaveRow("GemIDs", GemIDs); }

	public static void SaveGemInfo(GemInfo info)
	{
		SaveRow("GemInfo_" + info.ID, info);
	}

	public static GemInfo ReadGemInfo(int ID)
	{
		return ReadRow<GemInfo>("GemInfo_" + ID);
	}

	/// <summary>
	/// The bag comes back at 25 slots whatever length was saved.
	/// </summary>
	public static void ReadGemBags() { GemBags = ReadArray<int>("GemBags", 25); }
	public static void SaveGemBags() { SaveRow("GemBags", GemBags); }

	/// <summary>The owned rare gem's text; empty when there is none.</summary>
	public static string ReadRareGemInfo(int ID) { return PlayerPrefs.GetString("RareGemInfo_" + ID); }
	/// <summary>
	/// Rare gem, potion, AI and talent property entries take text the caller has already built and
	/// store it as given, without LitJson.
	/// </summary>
	public static void SaveRareGemInfo(int ID, string json) { PlayerPrefs.SetString("RareGemInfo_" + ID, json); }
	/// <summary>
	/// After removal ReadRareGemInfo gives the empty string again.
	/// </summary>
	public static void RemoveRareGemInfo(int ID) { PlayerPrefs.DeleteKey("RareGemInfo_" + ID); }
	/// <summary>
	/// The rare gem ID entry is one text value under a single key, stored as given.
	/// </summary>
	public static string ReadRareGemID() { return PlayerPrefs.GetString("RareGemID"); }
	public static void SaveRareGemID(string json) { PlayerPrefs.SetString("RareGemID", json); }

	public static void ReadGemIsFusing() { GemIsFusing = ReadArray<bool>("GemIsFusing", 3); }
	public static void ReadGemFusingIsUnlock() { GemFusingIsUnlock = ReadArray<bool>("GemFusingIsUnlock", 3); }

	#endregion

	#region potions
	public static void SavePotionIDs() { SaveRow("PotionIDs", PotionIDs); }
	/// <summary>
	/// One key per potion type name, e.g. PotionNumber_Health for PotionType.Health.
	/// </summary>
	public static void SavePotionNumber(PotionType type, int number) { PlayerPrefs.SetInt("PotionNumber_" + type, number); }
	public static void SavePotionInfo(int ID, string json) { PlayerPrefs.SetString("PotionInfo_" + ID, json); }

	/// <summary>The potion's text; empty when the prop table has no such ID.</summary>
	public static string ReadPotionInfo(int ID) { return PlayerPrefs.GetString("PotionInfo_" + ID); }
	#endregion

	#region player and AI
	public static void SavePlayerInfo(MyPlayerProperties info) { SaveRow("PlayerInfo", info); }
	public static MyPlayerProperties ReadPlayerInfo() { return ReadRow<MyPlayerProperties>("PlayerInfo"); }
	public static void SaveAIInfo(int ID, string json) { PlayerPrefs.SetString("AIInfo_" + ID, json); }
	public static string ReadAIInfo(int ID) { return PlayerPrefs.GetString("AIInfo_" + ID); }

	/// <summary>The enemy of the current battle level.</summary>
	public static int ReadAICurrentID()
	{
		// Chains two reads: the saved current level ID, 0 while never saved, then that level's
		// row; with no row for that ID the result is 0.
		BattleLevelInfo level = ReadBattleLevelInfo(ReadCurrentBattleLevelID());
		return level == null ? 0 : level.enemy_ID;
	}
	#endregion

	#region level-up
	public static void SaveLevelSumNumber(int n) { PlayerPrefs.SetInt("LevelSumNumber", n); }
	/// <summary>
	/// Keyed by the level number rather than an ID, e.g. LevelUpInfo_5 for level 5.
	/// </summary>
	public static void SaveLevelUpInfo(LevelUpInfo info) { SaveRow("LevelUpInfo_" + info.level, info); }
	public static LevelUpInfo ReadLevelUpInfo(int level) { return ReadRow<LevelUpInfo>("LevelUpInfo_" + level); }
	#endregion

	#region talents
	public static void SaveTalentSumNumber(int n) { PlayerPrefs.SetInt("TalentSumNumber", n); }
	public static int ReadTalentSumNumber() { return PlayerPrefs.GetInt("TalentSumNumber"); }
	public static void SaveTalentIDs() { SaveRow("TalentIDs", TalentIDs); }
	/// <summary>
	/// Talent ID and owned arrays are read at their current lengths, 100 each, while the skill
	/// slots are fixed at 18.
	/// </summary>
	public static void ReadTalentIDs() { TalentIDs = ReadArray<int>("TalentIDs", TalentIDs.Length); }
	public static void ReadTalentOwned() { TalentOwned = ReadArray<bool>("TalentOwned", TalentOwned.Length); }
	public static void ReadTalentCurrentSkillsNum() { TalentCurrentSkillsNum = ReadArray<int>("TalentCurrentSkillsNum", 18); }
	public static void SaveTalentInfo(TalentInfo info) { SaveRow("TalentInfo_" + info.ID, info); }
	public static TalentInfo ReadTalentInfo(int ID) { return ReadRow<TalentInfo>("TalentInfo_" + ID); }
	public static void SaveTalentPropertiesInfo(string json) { PlayerPrefs.SetString("TalentPropertiesInfo", json); }
	public static string ReadTalentPropertiesInfo() { return PlayerPrefs.GetString("TalentPropertiesInfo"); }
	#endregion

	#region battle levels
	public static void SaveBattleLevelSumNumber(int n) { PlayerPrefs.SetInt("BattleLevelSumNumber", n); }
	public static void SaveBattleLevelInfo(BattleLevelInfo info) { SaveRow("BattleLevelInfo_" + info.ID, info); }
	public static BattleLevelInfo ReadBattleLevelInfo(int ID) { return ReadRow<BattleLevelInfo>("BattleLevelInfo_" + ID); }

	public static void SaveBattleChapterInfo(BattleChapterInfo info)
	{
		// The key joins both numbers, e.g. difficulty 2 and chapter 3 give BattleChapterInfo_2_3,
		// so chapter numbers may repeat across difficulties.
		SaveRow("BattleChapterInfo_" + info.difficultyID + "_" + info.chapterID, info);
	}

	public static BattleChapterInfo ReadBattleChapterInfo(int difficultyID, int chapterID)
	{
		return ReadRow<BattleChapterInfo>("BattleChapterInfo_" + difficultyID + "_" + chapterID);
	}

	public static void SaveBattleDifficultyInfo(BattleDifficultyInfo info)
	{
		SaveRow("BattleDifficultyInfo_" + info.difficultyID, info);
	}

	public static BattleDifficultyInfo ReadBattleDifficultyInfo(int difficultyID)
	{
		return ReadRow<BattleDifficultyInfo>("BattleDifficultyInfo_" + difficultyID);
	}

	/// <summary>
	/// The current level, chapter and difficulty IDs are plain ints; ReadAICurrentID depends on the
	/// level one.
	/// </summary>
	public static void SaveCurrentBattleLevelID(int ID) { PlayerPrefs.SetInt("CurrentBattleLevelID", ID); }
	public static int ReadCurrentBattleLevelID() { return PlayerPrefs.GetInt("CurrentBattleLevelID"); }
	public static void SaveCurrentBattleChapterID(int ID) { PlayerPrefs.SetInt("CurrentBattleChapterID", ID); }
	public static void SaveCurrentBattleDifficultyID(int ID) { PlayerPrefs.SetInt("CurrentBattleDifficultyID", ID); }

	public static void SaveAchievementLastLevel(int difficultyID, int levelID)
	{
		// One entry per difficulty, e.g. AchievementLastLevel_2 holds the level ID saved for
		// difficulty 2.
		PlayerPrefs.SetInt("AchievementLastLevel_" + difficultyID, levelID);
	}

	/// <summary>The scene of the fight; 1 while none was saved.</summary>
	public static int ReadSceneID() { return PlayerPrefs.GetInt("SceneID", 1); }
	#endregion

	#region achievements
	public static void SaveAchievementInfo(AchievementInfo info) { SaveRow("AchievementInfo_" + info.ID, info); }
	public static AchievementInfo ReadAchievementInfo(int ID) { return ReadRow<AchievementInfo>("AchievementInfo_" + ID); }
	/// <summary>
	/// Counters raised by one per call through AddInt.
	/// </summary>
	public static void AddAchievementOwnedWeapon() { AddInt("AchievementOwnedWeapon"); }
	public static void AddAchievementGainGems() { AddInt("AchievementGainGems"); }
	#endregion

	#region daily tasks
	/// <summary>
	/// Nine counter keys, in the order of DialyTaskType's codes 1 to 9; ClearDialyTaskDatas zeroes
	/// exactly these, and the Read methods below use the same keys, so a new counter needs an entry
	/// here too.
	/// </summary>
	private static readonly string[] dialyTaskCounters =
	{
		"DialyTaskKillEnemy", "DialyTaskGemEquip", "DialyTaskGemFusion", "DialyTaskShieldDefendSuccess",
		"DialyTaskSwordDefendSuccess", "DialyTaskAvoidSuccess", "DialyTaskDrunkPotion", "DialyTaskMustKill",
		"DialyTaskGainThreeStar",
	};

	public static void SaveDialyTaskNumber(int n) { PlayerPrefs.SetInt("DialyTaskNumber", n); }
	public static int ReadDialyTaskNumber() { return PlayerPrefs.GetInt("DialyTaskNumber"); }
	public static void SaveDialyTaskIDs() { SaveRow("DialyTaskIDs", DialyTaskIDs); }
	public static void ReadDialyTaskIDs() { DialyTaskIDs = ReadArray<int>("DialyTaskIDs", DialyTaskIDs.Length); }
	public static void SaveDialyTaskInfo(DailyTaskInfo info) { SaveRow("DialyTaskInfo_" + info.ID, info); }
	public static DailyTaskInfo ReadDialyTaskInfo(int ID) { return ReadRow<DailyTaskInfo>("DialyTaskInfo_" + ID); }

	/// <summary>The day the tasks were drawn on; -1 while never.</summary>
	public static int ReadDialyTaskToday() { return PlayerPrefs.GetInt("DialyTaskToday", -1); }
	public static void SaveDialyTaskToday(int dayTime) { PlayerPrefs.SetInt("DialyTaskToday", dayTime); }
	public static void SaveDialyTaskTodayIDs() { SaveRow("DialyTaskTodayIDs", DialyTaskTodayIDs); }
	public static void SaveDialyTaskTodayRewards() { SaveRow("DialyTaskTodayRewards", DialyTaskTodayRewards); }
	public static void SaveDialyTaskCollectReward(bool collected) { PlayerPrefs.SetInt("DialyTaskCollectReward", collected ? 1 : 0); }

	/// <summary>Zeroes the day's progress counters.</summary>
	public static void ClearDialyTaskDatas()
	{
		// Only sets the nine counters to 0; the day, today's IDs and reward flags are left as they
		// were.
		foreach (string counter in dialyTaskCounters)
		{
			PlayerPrefs.SetInt(counter, 0);
		}
	}

	public static int ReadDialyTaskKillEnemy() { return PlayerPrefs.GetInt("DialyTaskKillEnemy"); }
	public static int ReadDialyTaskGemEquip() { return PlayerPrefs.GetInt("DialyTaskGemEquip"); }
	public static int ReadDialyTaskGemFusion() { return PlayerPrefs.GetInt("DialyTaskGemFusion"); }
	public static int ReadDialyTaskShieldDefendSuccess() { return PlayerPrefs.GetInt("DialyTaskShieldDefendSuccess"); }
	public static int ReadDialyTaskSwordDefendSuccess() { return PlayerPrefs.GetInt("DialyTaskSwordDefendSuccess"); }
	public static int ReadDialyTaskAvoidSuccess() { return PlayerPrefs.GetInt("DialyTaskAvoidSuccess"); }
	public static int ReadDialyTaskDrunkPotion() { return PlayerPrefs.GetInt("DialyTaskDrunkPotion"); }
	public static int ReadDialyTaskMustKill() { return PlayerPrefs.GetInt("DialyTaskMustKill"); }
	public static int ReadDialyTaskGainThreeStar() { return PlayerPrefs.GetInt("DialyTaskGainThreeStar"); }
	#endregion

	#region daily bonus
	public static void SaveDailyBonusSumNumber(int n) { PlayerPrefs.SetInt("DailyBonusSumNumber", n); }
	public static void SaveDailyBonusInfo(DailyBonusInfo info) { SaveRow("DailyBonusInfo_" + info.ID, info); }
	public static DailyBonusInfo ReadDailyBonusInfo(int ID) { return ReadRow<DailyBonusInfo>("DailyBonusInfo_" + ID); }

	/// <summary>The day the bonus was last updated on; 0 while never.</summary>
	public static long ReadDailyBonusUpdateTime() { return long.Parse(PlayerPrefs.GetString("DailyBonusUpdateTime", "0")); }
	/// <summary>
	/// The current bonus ID and the count of reward days are plain ints, 0 while unsaved.
	/// </summary>
	public static int ReadDailyBonusCurrentID() { return PlayerPrefs.GetInt("DailyBonusCurrentID"); }
	public static void SaveDailyBonusCurrentID(int ID) { PlayerPrefs.SetInt("DailyBonusCurrentID", ID); }
	public static int ReadDailyBonusRewardDays() { return PlayerPrefs.GetInt("DailyBonusRewardDays"); }
	public static void SaveDailyBonusRewardDays(int days) { PlayerPrefs.SetInt("DailyBonusRewardDays", days); }
	#endregion

	#region gift packs
	public static void SaveGiftPackSumNumber(int n) { PlayerPrefs.SetInt("GiftPackSumNumber", n); }
	public static void SaveGiftPackInfo(GiftPackInfo info) { SaveRow("GiftPackInfo_" + info.ID, info); }
	public static GiftPackInfo ReadGiftPackInfo(int ID) { return ReadRow<GiftPackInfo>("GiftPackInfo_" + ID); }
	public static void SaveLimitedTimeContinueTime(int showTime) { PlayerPrefs.SetInt("LimitedTimeContinueTime", showTime); }
	#endregion

	#region currency
	public static int ReadGoldNumber() { return PlayerPrefs.GetInt("GoldNumber"); }
	/// <summary>
	/// Coins and diamonds are plain ints that read as 0 while unsaved; saving replaces the total
	/// rather than adding to it.
	/// </summary>
	public static void SaveGoldNumber(int n) { PlayerPrefs.SetInt("GoldNumber", n); }
	public static int ReadDiamondNumber() { return PlayerPrefs.GetInt("DiamondNumber"); }
	public static void SaveDiamondNumber(int n) { PlayerPrefs.SetInt("DiamondNumber", n); }
	#endregion
}
