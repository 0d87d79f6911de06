/*
 * Loads daily bonus rows into GameDataSave and moves the player through bonus cycles. Each row
 * holds an ID and seven reward cells; ParseItems turns each cell into matching type and ID
 * entries. GenerateDailyBonus does nothing when the saved update day equals today. Otherwise it
 * either starts at the first row ID or, after seven reward days, moves to the next row ID and
 * wraps around at the end.
 */
using UnityEngine;
using System;

public class DailyBonusLoad : InfoLoadBase
{
	public DailyBonusLoad() {}	
	
	public static int DailyBonusSums = 0;
	
	public static void LoadDailyBonusInfo()
	{
		DailyBonusSums = 0;
		
        TextAsset txt = Resources.Load("Configure/DailyBonus") as TextAsset;
        string[] filearr = txt.text.Split(new char[] { '\n' });

        if (filearr.Length < 3)
        {
            return;
        }
        for (int i = 2; i < filearr.Length; i++)
        {
            LoadEveryDailyBonusInfo(filearr[i]);
        }
		GameDataSave.SaveDailyBonusSumNumber(DailyBonusSums);
        GameDataSave.LoadDailyBonusInfoOver();
	}
	
	private static void LoadEveryDailyBonusInfo(string dailyBonusStr)
	{
        // Splits on splitChar rather than the comma set used elsewhere. Rows with fewer than three
        // fields are skipped, but eight fields are read, so rows of three to seven fields throw.
        string[] strArray = dailyBonusStr.Split(splitChar, StringSplitOptions.RemoveEmptyEntries);
        if (strArray.Length < 3)
        {
            return;
        }
		DailyBonusSums++;
		DailyBonusInfo dailyBonusInfo = new DailyBonusInfo();
		int i = 0;
		dailyBonusInfo.ID = int.Parse(strArray[i++]);
		
		for (int j = 0; j < 7; j++) 
		{
			ParseItems(strArray[i++], dailyBonusInfo);	
		}
        if (!GameDataSave.DailyBonusInfoIDs.Contains(dailyBonusInfo.ID))
        {
            GameDataSave.DailyBonusInfoIDs.Add(dailyBonusInfo.ID);
        }
		GameDataSave.SaveDailyBonusInfo(dailyBonusInfo);
	}
	
	private static void ParseItems(string str, DailyBonusInfo dailyBonusInfo)
	{
		// A cell with a colon is a price pair that ParsePrice splits into type and amount. Only
		// Diamond, Gold, Exp and SP add an entry, so the lists can end up shorter than seven.
		if (str.Contains(VariablesAssist.COLON_STRING)) 
		{
			PriceType priceType = PriceType.None;
			int item = 0;
			ParsePrice(str, ref priceType, ref item);
			switch (priceType) 
			{
				case PriceType.Diamond :
					dailyBonusInfo.rewardTypeList.Add(RewardType.Diamond);
					dailyBonusInfo.rewardIDList.Add(item);
					break;
				case PriceType.Gold :
					dailyBonusInfo.rewardTypeList.Add(RewardType.Coins);
					dailyBonusInfo.rewardIDList.Add(item);
					break;
                case PriceType.Exp:
                    dailyBonusInfo.rewardTypeList.Add(RewardType.Exp);
                    dailyBonusInfo.rewardIDList.Add(item);
                    break;
				case PriceType.SP :
					dailyBonusInfo.rewardTypeList.Add(RewardType.SP);
					dailyBonusInfo.rewardIDList.Add(item);
					break;
			}
			return;
		}
		// Any other cell must be a plain item ID, and AssistCal.GetRewardType decides its reward
		// type.
		int itemID = int.Parse(str);
		dailyBonusInfo.rewardTypeList.Add(AssistCal.GetRewardType(itemID));
		dailyBonusInfo.rewardIDList.Add(itemID);
	}
	
	public static DailyBonusInfo GetDailyBonusInfo(int ID) 
	{
		return GameDataSave.ReadDailyBonusInfo(ID);
	}
	
	public static void GenerateDailyBonus()
	{
		long dayUpdateTime= GameDataSave.ReadDailyBonusUpdateTime();
		long dayCurTime = AssistCal.GetCurrentDayTime();
		if (dayUpdateTime == dayCurTime) 
		{
			return; 
		}
		int dailyBonusID = GameDataSave.ReadDailyBonusCurrentID();
		int dailyIndex = GameDataSave.DailyBonusInfoIDs.IndexOf(dailyBonusID);
		int newDailyBonusID = GameDataSave.ReadDailyBonusCurrentID();
		
		// The saved ID is not among the loaded IDs (for example on first use), so the cycle
		// restarts at the first ID with zero days. This path requires at least one loaded row.
		if (dailyIndex < 0) 
		{
			newDailyBonusID = GameDataSave.DailyBonusInfoIDs[0];
			GameDataSave.SaveDailyBonusCurrentID(newDailyBonusID);
			GameDataSave.SaveDailyBonusRewardDays(0);
		}
		else 
		{
			int rewardDays = GameDataSave.ReadDailyBonusRewardDays();
			// After seven counted days the index moves on. With three IDs and index 2, (2 + 1) % 3
			// = 0 wraps back to the first.
			if (rewardDays >= 7) 
			{
				dailyIndex = (dailyIndex + 1) % GameDataSave.DailyBonusInfoIDs.Count;
				GameDataSave.SaveDailyBonusCurrentID(GameDataSave.DailyBonusInfoIDs[dailyIndex]);
				GameDataSave.SaveDailyBonusRewardDays(0);
			}
		}
	}
	
}
