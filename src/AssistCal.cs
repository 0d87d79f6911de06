using System;

/// <summary>Calculations the loaders and screens share.</summary>
public class AssistCal
{
    /// <summary>Today as a day number: whole days since 1 January 1970, local time.</summary>
    public static int GetCurrentDayTime()
    {
        return (int)(DateTime.Now.Date - new DateTime(1970, 1, 1)).TotalDays;
    }

    /// <summary>The reward type of an item ID: the loaded table that holds a row for it.</summary>
    public static RewardType GetRewardType(int itemID)
    {
        if (GameDataSave.ReadWeaponInfo(itemID) != null)
        {
            return RewardType.Weapon;
        }
        if (GameDataSave.ReadGemInfo(itemID) != null)
        {
            return RewardType.Gem;
        }
        if (GameDataSave.ReadPotionInfo(itemID) != string.Empty)
        {
            return RewardType.Potion;
        }
        return RewardType.Null;
    }

    /// <summary>Gives an owned gem back to the player: it goes into the first empty bag slot.</summary>
    public static void SetAndSaveWeaponOwneds(WeaponBase info, int ID)
    {
        int slot = Array.IndexOf(GameDataSave.GemBags, 0);
        if (info.weaponType == WeaponType.Gem && slot >= 0)
        {
            GameDataSave.GemBags[slot] = ID;
            GameDataSave.SaveGemBags();
        }
    }
}
