/*
 * Holds one daily task row: its type, the target count count_1 that IfDailyTaskItemFinished
 * compares against, and its reward.
 */
using UnityEngine;

public class DailyTaskInfo
{
	public int ID;
	
	public string name;
	
	public DialyTaskType taskType;
	
	public int activate_targe;
	
	public int count_1;
	
	public PriceType rewardType;
	
	public int reward;
	
	public string describe;
	
	public DailyTaskInfo () {}
}
