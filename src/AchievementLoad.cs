/*
 * Reads the achievement table text, skips its first two lines and turns each later row into an
 * AchievementInfo that is saved under its ID, counting rows in AchievementSums. After all rows the
 * ID list is saved, and GetAchievementInfo reads a row back from that storage.
 */
using UnityEngine;
using System;

public class AchievementLoad : InfoLoadBase
{
	public static int AchievementSums = 0;

	public static void LoadAchievementInfo()
	{
		AchievementSums = 0;
		TextAsset txt = Resources.Load("Configure/achievement") as TextAsset;
		string[] filearr = txt.text.Split(new char[] { '\n' });
		// With no data rows the method returns before the ID list is saved.
		if (filearr.Length < 3)
		{
			return;
		}
		for (int i = 2; i < filearr.Length; i++)
		{
			LoadEveryAchievementInfo(filearr[i]);
		}
		GameDataSave.LoadAchievementInfoOver();
	}

	/// <summary>
	/// Columns: ID, name, count, reward in price format, description; shorter rows are skipped.
	/// </summary>
	private static void LoadEveryAchievementInfo(string achievementStr)
	{
		string[] strArray = achievementStr.Split(splitWithComma, StringSplitOptions.RemoveEmptyEntries);
		if (strArray.Length < 5)
		{
			return;
		}
		AchievementSums++;
		AchievementInfo achievementInfo = new AchievementInfo();
		int i = 0;
		achievementInfo.ID = int.Parse(strArray[i++]);
		achievementInfo.name = strArray[i++];
		achievementInfo.count = int.Parse(strArray[i++]);
		ParsePrice(strArray[i++], ref achievementInfo.rewardType, ref achievementInfo.reward);
		achievementInfo.describe = strArray[i++];
		// A repeated ID is listed once, but its later row replaces the saved one and still adds to
		// AchievementSums.
		if (!GameDataSave.AchievementInfoIDs.Contains(achievementInfo.ID))
		{
			GameDataSave.AchievementInfoIDs.Add(achievementInfo.ID);
		}
		GameDataSave.SaveAchievementInfo(achievementInfo);
	}

	public static AchievementInfo GetAchievementInfo(int ID)
	{
		return GameDataSave.ReadAchievementInfo(ID);
	}
}
