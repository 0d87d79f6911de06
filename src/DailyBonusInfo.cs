/*
 * Holds one daily bonus cycle as parallel lists, where entry n of the type list belongs with entry
 * n of the ID list.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyBonusInfo
{
	public int ID;
	
	public List<RewardType> rewardTypeList;
	
	public List<int> rewardIDList;

	public DailyBonusInfo() 
	{
		rewardTypeList = new List<RewardType>();
		rewardIDList = new List<int>();
	}
}
