/*
 * Reads the battleLevel text asset, turns each data row into a BattleLevelInfo, and stores levels,
 * chapters and difficulties through GameDataSave. LoadBattleLevelInfo is the full load. It creates
 * three difficulties, then passes every row to LoadEveryBattleLevelInfo, which groups consecutive
 * levels into chapters of seven using the shared static chapterInfo. It then saves counts and
 * starting IDs and makes the LoadXOver calls. LoadBattleLevelVersion reads the same asset again
 * and only refreshes configuration, keeping saved progress. Row order in the asset therefore
 * decides chapter membership.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// One difficulty tier and the chapter IDs given to it, in the order its chapters were completed
/// during loading.
/// </summary>
public class BattleDifficultyInfo
{
	public int difficultyID = 1;
	
	public List<int> chapterList = new List<int>();
	
	public BattleDifficultyInfo () {
	}
	
}

/// <summary>
/// A chapter being filled with level IDs; it is saved only once it holds seven.
/// </summary>
public class BattleChapterInfo
{
	public int chapterID;
	
	public int difficultyID = 1;
	
	public List<int> levelList = new List<int>();
	
	public BattleChapterInfo () {
	}
	
}

public class BattleLevelLoad : InfoLoadBase
{
	/// <summary>
	/// Counts the non-blank data rows seen by LoadBattleLevelInfo; it is reset at the start of each
	/// load.
	/// </summary>
	private static int BattleLevelSums = 0;
    			
	public BattleLevelLoad() {}
	private static BattleDifficultyInfo[] difficultyInfo;
	/// <summary>
	/// Accumulates levels across calls to LoadEveryBattleLevelInfo and is replaced after every
	/// seventh level. It is not reset by LoadBattleLevelInfo, so it carries over between loads.
	/// </summary>
	private static BattleChapterInfo chapterInfo = new BattleChapterInfo();     
	
    public static void LoadBattleLevelInfo()
    {		
		// Three tiers with IDs 1 to 3; a level's difficult value is used as index difficult - 1
		// below, so it must be 1, 2 or 3.
		difficultyInfo = new BattleDifficultyInfo[3];
		for (int i = 0; i < difficultyInfo.Length; i++) 
		{
			difficultyInfo[i] = new BattleDifficultyInfo();
			difficultyInfo[i].difficultyID = i + 1;
		}		
		
		BattleLevelSums = 0;

        // If the asset is missing, the cast yields null and reading txt.text throws.
        TextAsset txt = Resources.Load("Configure/battleLevel") as TextAsset;
        string[] filearr = txt.text.Split(new char[] { '\n' });

        // The first two lines are headers and data starts at index 2. With no data line, the
        // method returns before any counts, IDs or Over calls are saved.
        if (filearr.Length < 3)
        {
            return;
        }
        for (int i = 2; i < filearr.Length; i++)
        {
            LoadEveryBattleLevelInfo(filearr[i]);
        }	
	
				
        GameDataSave.SaveBattleLevelSumNumber(BattleLevelSums);
		
		for (int i = 0; i < difficultyInfo.Length; i++) 
		{
			GameDataSave.BattleDifficultyInfoIDs.Add(difficultyInfo[i].difficultyID);
			SetDifficultyInfo(difficultyInfo[i]);
		}
		
		GameDataSave.SaveCurrentBattleDifficultyID(1);
		// Needs at least one complete seven-level chapter with difficulty 1; otherwise
		// chapterList[0] throws ArgumentOutOfRangeException.
		GameDataSave.SaveCurrentBattleChapterID(difficultyInfo[0].chapterList[0]);
		
		GameDataSave.SaveAchievementLastLevel(1, 50110007);
		GameDataSave.SaveAchievementLastLevel(2, 50210007);
        GameDataSave.SaveAchievementLastLevel(3, 50310007);			
		
		GameDataSave.LoadBattleLevelInfoOver();
		GameDataSave.LoadBattleChapterInfoOver();
		GameDataSave.LoadBattleDifficultyInfoOver();
    }
	
	private static void LoadEveryBattleLevelInfo(string levelStr)
	{		
        // RemoveEmptyEntries drops empty cells, so a blank cell shifts every later column left. A
        // blank line (such as after the final newline) gives no fields and is skipped without
        // being counted.
        string[] strArray = levelStr.Split(splitWithComma, StringSplitOptions.RemoveEmptyEntries);
        if (strArray.Length < 1)
        {
            return;
        }
		// Counted before parsing, so a row that fails to parse has already raised the total when
		// the exception leaves.
		BattleLevelSums++;
		BattleLevelInfo battleLevelInfo = GetBattleLevelInfo(ref strArray);
		// A negative frontLevel marks a level without a predecessor, which is unlocked and saved
		// as current. If several rows qualify, the last one read stays current.
		if (battleLevelInfo.frontLevel < 0) 
		{
			GameDataSave.SaveCurrentBattleLevelID(battleLevelInfo.ID);
			battleLevelInfo.hasUnLock = true;
		}
		
		// The ID list is kept free of duplicates, but the level data is saved whether or not its
		// ID was already listed.
		if (!GameDataSave.BattleLevelInfoIDs.Contains(battleLevelInfo.ID)) 
		{
			GameDataSave.BattleLevelInfoIDs.Add(battleLevelInfo.ID);
		}
		SetBattleLevelInfo(battleLevelInfo);
		
		// Overwritten for each level, so a chapter ends up with the chapter and difficulty of its
		// seventh level.
		chapterInfo.chapterID = battleLevelInfo.chapter;
		chapterInfo.difficultyID = battleLevelInfo.difficult;
		chapterInfo.levelList.Add(battleLevelInfo.ID);
		// Example: rows 1 to 7 fill the first chapter and row 7 saves it, then rows 8 to 14 fill
		// the next. Trailing rows that do not reach seven are never saved as a chapter.
		if (chapterInfo.levelList.Count >= 7) 
		{
			SetChapterInfo(chapterInfo);
			difficultyInfo[chapterInfo.difficultyID - 1].chapterList.Add(chapterInfo.chapterID);
			// The combined key keeps equal chapter numbers apart across tiers; chapter 3 at
			// difficulty 2 gives 3 + 2 * 10000 = 20003.
			GameDataSave.BattleChapterInfoIDs.Add(chapterInfo.chapterID + chapterInfo.difficultyID * 10000);
			chapterInfo = new BattleChapterInfo();
		}
	}
	
	/// <summary>
	/// Reads 26 columns in fixed order, advancing i once per column. A row with fewer fields throws
	/// IndexOutOfRangeException, and a non-numeric cell in an int column throws FormatException.
	/// </summary>
	public static BattleLevelInfo GetBattleLevelInfo(ref string[] splitStr)
	{
		int i = 0;
		BattleLevelInfo battleLevelInfo = new BattleLevelInfo();		
		
        battleLevelInfo.ID = int.Parse(splitStr[i++]);
		battleLevelInfo.name = splitStr[i++];
        battleLevelInfo.difficult = int.Parse(splitStr[i++]);
        battleLevelInfo.chapter = int.Parse(splitStr[i++]);
        battleLevelInfo.levelType = (BattleLevelType)(int.Parse(splitStr[i++]));
        battleLevelInfo.scene_ID = int.Parse(splitStr[i++]);        
        battleLevelInfo.pic_ID = int.Parse(splitStr[i++]);   
		battleLevelInfo.enemy_ID = int.Parse(splitStr[i++]);
        battleLevelInfo.frontLevel = int.Parse(splitStr[i++]);
		battleLevelInfo.backLevels = int.Parse(splitStr[i++]);
        ParsePrice(splitStr[i++], ref battleLevelInfo.rewardCoinType, ref battleLevelInfo.rewardCoins);
        ParsePrice(splitStr[i++], ref battleLevelInfo.rewardCoinTypeLose, ref battleLevelInfo.rewardCoinsLose);
        ParsePrice(splitStr[i++], ref battleLevelInfo.rewardExpType, ref battleLevelInfo.rewardExp);
        ParsePrice(splitStr[i++], ref battleLevelInfo.rewardExpTypeLose, ref battleLevelInfo.rewardExpLose);
        ParsePrice(splitStr[i++], ref battleLevelInfo.reviceCostType, ref battleLevelInfo.reviceCost);
		// Letters are matched case-insensitively; any other text, including an unused placeholder,
		// gives RewardType.Null. The three switches below use the same mapping for the other drop
		// and reward types.
		switch(splitStr[i++].ToLower())
		{
		case "p":
			battleLevelInfo.dropItemsType_FirstTime = RewardType.Potion;
			break;
		case "g":
			battleLevelInfo.dropItemsType_FirstTime = RewardType.Gem;
			break;
		case "e":
			battleLevelInfo.dropItemsType_FirstTime = RewardType.Weapon;
			break;
		case "d":
			battleLevelInfo.dropItemsType_FirstTime = RewardType.Diamond;
			break;
		case "c":
			battleLevelInfo.dropItemsType_FirstTime = RewardType.Coins;
			break;
		default:
			battleLevelInfo.dropItemsType_FirstTime = RewardType.Null;
			break;
		}
		battleLevelInfo.dropItemsID_FirstTime = int.Parse(splitStr[i++]);
		battleLevelInfo.dropChance_FirstTime = int.Parse(splitStr[i++]);
		
		switch(splitStr[i++].ToLower())
		{
		case "p":
			battleLevelInfo.dropItemsType = RewardType.Potion;
			break;
		case "g":
			battleLevelInfo.dropItemsType = RewardType.Gem;
			break;
		case "e":
			battleLevelInfo.dropItemsType = RewardType.Weapon;
			break;
		case "d":
			battleLevelInfo.dropItemsType = RewardType.Diamond;
			break;
		case "c":
			battleLevelInfo.dropItemsType = RewardType.Coins;
			break;
		default:
			battleLevelInfo.dropItemsType = RewardType.Null;
			break;
		}
		battleLevelInfo.dropItemsID = int.Parse(splitStr[i++]);
		battleLevelInfo.dropChance = int.Parse(splitStr[i++]);
		
		switch(splitStr[i++].ToLower())
		{
		case "p":
			battleLevelInfo.dropItemsType_Additional = RewardType.Potion;
			break;
		case "g":
			battleLevelInfo.dropItemsType_Additional = RewardType.Gem;
			break;
		case "e":
			battleLevelInfo.dropItemsType_Additional = RewardType.Weapon;
			break;
		case "d":
			battleLevelInfo.dropItemsType_Additional = RewardType.Diamond;
			break;
		case "c":
			battleLevelInfo.dropItemsType_Additional = RewardType.Coins;
			break;
		default:
			battleLevelInfo.dropItemsType_Additional = RewardType.Null;
			break;
		}
		battleLevelInfo.dropItemsID_Additional = int.Parse(splitStr[i++]);
		
		switch(splitStr[i++].ToLower())
		{
		case "p":
			battleLevelInfo.rewardItemsType = RewardType.Potion;
			break;
		case "g":
			battleLevelInfo.rewardItemsType = RewardType.Gem;
			break;
		case "e":
			battleLevelInfo.rewardItemsType = RewardType.Weapon;
			break;
		case "d":
			battleLevelInfo.rewardItemsType = RewardType.Diamond;
			break;
		case "c":
			battleLevelInfo.rewardItemsType = RewardType.Coins;
			break;
		default:
			battleLevelInfo.rewardItemsType = RewardType.Null;
			break;
		}
	
		battleLevelInfo.rewardItemsID = int.Parse(splitStr[i++]);
		battleLevelInfo.rewardbetweentime = int.Parse(splitStr[i++]);
		return battleLevelInfo;
	}
	

	
	/// <summary>
	/// Re-parses every row and merges it into saved data. It does not touch counts, chapters,
	/// difficulties or the ID lists.
	/// </summary>
	public static void LoadBattleLevelVersion()
	{
        TextAsset txt = Resources.Load("Configure/battleLevel") as TextAsset;
        string[] filearr = txt.text.Split(new char[] { '\n' });

        if (filearr.Length < 3)
        {
            return;
        }
        for (int i = 2; i < filearr.Length; i++)
        {	
        	string[] strArray = filearr[i].Split(splitWithComma, StringSplitOptions.RemoveEmptyEntries);
        	if (strArray.Length < 1) continue;
			BattleLevelInfo battleLevelInfo = GetBattleLevelInfo(ref strArray);
			// The int overload reads the saved copy through GameDataSave.ReadBattleLevelInfo.
			BattleLevelInfo battleLevelInfoNow = GetBattleLevelInfo(battleLevelInfo.ID);
			// A level absent from saved data is stored as parsed.
			if (battleLevelInfoNow == null) 
			{
				SetBattleLevelInfo(battleLevelInfo);
				continue;
			}
			// Copying onto the saved object, rather than saving the parsed one, keeps unlock,
			// stars and reward progress.
			battleLevelInfoNow.BattleLevelLoadPart(battleLevelInfo);
			SetBattleLevelInfo(battleLevelInfoNow);
        }		
	}
	
    /// <summary>
    /// This and the following accessors pass straight through to GameDataSave, with no caching
    /// here.
    /// </summary>
    public static void SetBattleLevelInfo(BattleLevelInfo battleLevel)
    {
        GameDataSave.SaveBattleLevelInfo(battleLevel);
    }
	
	public static BattleLevelInfo GetBattleLevelInfo(int ID)
	{
		return GameDataSave.ReadBattleLevelInfo(ID);
	}
	
	public static void SetChapterInfo(BattleChapterInfo chapterInfo)
	{
		GameDataSave.SaveBattleChapterInfo(chapterInfo);		
	}
	
	public static BattleChapterInfo GetChapterInfo(int difficultyID, int chapterID)
	{
		return GameDataSave.ReadBattleChapterInfo(difficultyID, chapterID);
	}
	
	public static void SetDifficultyInfo(BattleDifficultyInfo difficultyInfo)
	{
		GameDataSave.SaveBattleDifficultyInfo(difficultyInfo);
	}
	
	public static BattleDifficultyInfo GetDifficultyInfo(int difficultyID)
	{
		return GameDataSave.ReadBattleDifficultyInfo(difficultyID);
	}
}
