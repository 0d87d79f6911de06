/*
 * Holds one battle level's configuration, inherited from BattleLevelInfoBase, plus the player's
 * progress on it: unlock state, equipment reward flag, stars and reward time. BattleLevelLoad
 * builds instances from configuration rows. When the configuration is re-read, it calls
 * BattleLevelLoadPart on the saved copy, so new configuration replaces the old while the four
 * progress fields stay as they were.
 */
using UnityEngine;

public class BattleLevelInfo : BattleLevelInfoBase
{	
    public bool hasUnLock = false;	
    public bool hasRewardEquipment = false;
    public int getStars = -1;
    /// <summary>
    /// Kept as a string and only turned into a number by GetRewardTime.
    /// </summary>
    public string passRewardLevelTime = "-1";     
    

	public BattleLevelInfo () {
	}	
	
	/// <summary>
	/// Uses long.Parse, so the default "-1" gives -1, and a null or non-numeric value throws
	/// instead of returning.
	/// </summary>
	public long GetRewardTime()
	{
		return long.Parse(passRewardLevelTime);
	}
	
	/// <summary>
	/// Copies each listed configuration field and leaves hasUnLock, hasRewardEquipment, getStars
	/// and passRewardLevelTime unchanged. A field added to the base class is not carried over
	/// unless it is also added here.
	/// </summary>
	public void BattleLevelLoadPart(BattleLevelInfo battleLevelInfo)
	{
		ID = battleLevelInfo.ID;
	    name = battleLevelInfo.name;
	    difficult = battleLevelInfo.difficult;
	    chapter = battleLevelInfo.chapter;
	    levelType = battleLevelInfo.levelType;
	    scene_ID = battleLevelInfo.scene_ID;
	    pic_ID = battleLevelInfo.pic_ID;
		enemy_ID = battleLevelInfo.enemy_ID;
	    frontLevel = battleLevelInfo.frontLevel;
	    backLevels = battleLevelInfo.backLevels;
	    rewardCoinType = battleLevelInfo.rewardCoinType;
	    rewardCoins = battleLevelInfo.rewardCoins;
	    rewardCoinTypeLose = battleLevelInfo.rewardCoinTypeLose;
	    rewardCoinsLose = battleLevelInfo.rewardCoinsLose;
	    rewardExpType = battleLevelInfo.rewardExpType;
	    rewardExp = battleLevelInfo.rewardExp;
	    rewardExpTypeLose = battleLevelInfo.rewardExpTypeLose;
	    rewardExpLose = battleLevelInfo.rewardExpLose;
	    reviceCostType = battleLevelInfo.reviceCostType;
	    reviceCost = battleLevelInfo.reviceCost;
	    dropItemsType_FirstTime = battleLevelInfo.dropItemsType_FirstTime;
	    dropItemsID_FirstTime = battleLevelInfo.dropItemsID_FirstTime;
	    dropChance_FirstTime = battleLevelInfo.dropChance_FirstTime;
	    dropItemsType = battleLevelInfo.dropItemsType;
	    dropItemsID = battleLevelInfo.dropItemsID;
	    dropChance = battleLevelInfo.dropChance;
	    dropItemsType_Additional = battleLevelInfo.dropItemsType_Additional;
	    dropItemsID_Additional = battleLevelInfo.dropItemsID_Additional;
	    rewardItemsType = battleLevelInfo.rewardItemsType;
	    rewardItemsID = battleLevelInfo.rewardItemsID;
	    rewardbetweentime = battleLevelInfo.rewardbetweentime;	
	}
	
}
