/*
 * Loads daily task rows, chooses four of them each day, and checks their progress.
 * LoadEveryDailyTaskInfo writes each ID into GameDataSave.DialyTaskIDs at position DailyTaskSums,
 * building the pool that GenerateDailyTask draws from. GenerateDailyTask runs only when the saved
 * day differs from today; it stores the four picks, clears their reward flags and saves the new
 * day. IfDailyTaskItemFinished reads the saved counter matching a task's type and compares it with
 * the task's target.
 */
using UnityEngine;
using System;

public class DailyTaskLoad : InfoLoadBase
{
	public DailyTaskLoad() {}
	
	public static int DailyTaskSums = 0;
	
	public static void LoadDailyTaskInfo()
	{
		DailyTaskSums = 0;
		
        TextAsset txt = Resources.Load("Configure/dailyTask") as TextAsset;
        string[] filearr = txt.text.Split(new char[] { '\n' });

        if (filearr.Length < 3)
        {
            return;
        }
        for (int i = 2; i < filearr.Length; i++)
        {
            LoadEveryDailyTaskInfo(filearr[i]);
        }
		GameDataSave.SaveDialyTaskNumber(DailyTaskSums);
		GameDataSave.SaveDialyTaskIDs();
		GameDataSave.LoadDialyTaskInfoOver();
	}
	
	private static void LoadEveryDailyTaskInfo(string dailyTaskStr)
	{
        // Seven fields are read, so rows of three to six fields pass this check and then throw.
        string[] strArray = dailyTaskStr.Split(splitWithComma, StringSplitOptions.RemoveEmptyEntries);
        if (strArray.Length < 3)
        {
            return;
        }
		DailyTaskInfo dailytaskInfo = new DailyTaskInfo();
		int i = 0;
		dailytaskInfo.ID = int.Parse(strArray[i++]);
		dailytaskInfo.name = strArray[i++];
		dailytaskInfo.taskType = (DialyTaskType) (int.Parse(strArray[i++]));
		dailytaskInfo.activate_targe = int.Parse(strArray[i++]);
		dailytaskInfo.count_1 = int.Parse(strArray[i++]);
		ParsePrice(strArray[i++], ref dailytaskInfo.rewardType, ref dailytaskInfo.reward);
		dailytaskInfo.describe = strArray[i++];

		// Writes into a fixed array by position, so DialyTaskIDs must have room for every data
		// row.
		GameDataSave.DialyTaskIDs[DailyTaskSums++] = dailytaskInfo.ID;
		if (!GameDataSave.DialyTaskInfoIDs.Contains(dailytaskInfo.ID)) 
		{
			GameDataSave.DialyTaskInfoIDs.Add(dailytaskInfo.ID);	
		}
		GameDataSave.SaveDialyTaskInfo(dailytaskInfo);
	}
	
	public static DailyTaskInfo GetDailyTaskInfo (int ID)
	{
		return GameDataSave.ReadDialyTaskInfo(ID);
	}
	
	public static void GenerateDailyTask()
	{
		int currentDayTime = AssistCal.GetCurrentDayTime();
		if (GameDataSave.ReadDialyTaskToday() == currentDayTime) 
		{
			return;
		}
		int taskSums = GameDataSave.ReadDialyTaskNumber();
		// Each round draws an index from a range whose top shrinks by one. It stores that ID as
		// today's pick, then copies the last still-unpicked ID into the drawn slot, so no ID is
		// chosen twice. Example: with 6 tasks the top is 5, then 4, 3 and 2. At least four tasks
		// are needed.
		for (int i = 0; i < 4; i++) 
		{
			int currentIndex = MyRange.GetRandomInt(VariablesAssist.MIN_ZERO_VALUE, taskSums - i - VariablesAssist.NUMBER_ONE);
			GameDataSave.DialyTaskTodayIDs[i] = GameDataSave.DialyTaskIDs[currentIndex];
			GameDataSave.DialyTaskIDs[currentIndex] = GameDataSave.DialyTaskIDs[taskSums - i - VariablesAssist.NUMBER_ONE];
			
			GameDataSave.DialyTaskTodayRewards[i] = VariablesAssist.BOOL_FALSE_VALUE;
		}
		
		GameDataSave.SaveDialyTaskCollectReward(VariablesAssist.BOOL_FALSE_VALUE);
		GameDataSave.SaveDialyTaskToday(currentDayTime);
		GameDataSave.SaveDialyTaskTodayIDs();
		GameDataSave.SaveDialyTaskTodayRewards();
		GameDataSave.ReadDialyTaskIDs();
		GameDataSave.ClearDialyTaskDatas();
	}
	
	/// <summary>
	/// Returns false for a null task. For a type not listed in the switch, currentCount keeps the
	/// caller's value and is still compared with count_1.
	/// </summary>
	public static bool IfDailyTaskItemFinished(DailyTaskInfo taskInfo, ref int currentCount)
	{
		if (taskInfo == null) 
		{
			return VariablesAssist.BOOL_FALSE_VALUE;
		}
		bool isFinished = VariablesAssist.BOOL_TRUE_VALUE;
		switch (taskInfo.taskType) 
		{
		case DialyTaskType.KillEnemy :
			currentCount = GameDataSave.ReadDialyTaskKillEnemy();
			break;
		case DialyTaskType.GemEquip :
			currentCount = GameDataSave.ReadDialyTaskGemEquip();
			break;
		case DialyTaskType.GemFusion :
			currentCount = GameDataSave.ReadDialyTaskGemFusion();
			break;
		case DialyTaskType.ShieldDefendSuccess :
			currentCount = GameDataSave.ReadDialyTaskShieldDefendSuccess();
			break;
		case DialyTaskType.SwordDefendSuccess :
			currentCount = GameDataSave.ReadDialyTaskSwordDefendSuccess();
			break;
		case DialyTaskType.AvoidSuccess:
			currentCount = GameDataSave.ReadDialyTaskAvoidSuccess();
			break;
		case DialyTaskType.UsePotion:
			currentCount = GameDataSave.ReadDialyTaskDrunkPotion();
			break;
		case DialyTaskType.UseMustKill:
			currentCount = GameDataSave.ReadDialyTaskMustKill();
			break;
		case DialyTaskType.EarnThreeStars:
			currentCount = GameDataSave.ReadDialyTaskGainThreeStar();
			break;
		}
		isFinished = currentCount >= taskInfo.count_1;
		return isFinished;
	}
}
