/*
 * GiftPackInfoBase holds one gift pack's configuration, with three parallel reward lists whose
 * entries at the same index describe one reward. GiftPackInfo adds the hasBuyed purchase flag.
 * GiftPackLoadPart replaces the configuration from another instance and leaves hasBuyed unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class GiftPackInfoBase
{
    public int ID;
    
    public bool isCycle;
    
    public int OldCost;
    
    public int NowCost;
	
	public int showTime;
    
	public List<RewardType> rewardTypeList;
    
	public List<int> rewardIDList;
    
	public List<int> rewardNumberList;
	
	public GiftPackInfoBase()
	{
		rewardTypeList = new List<RewardType>();
		rewardIDList = new List<int>();
		rewardNumberList= new List<int>();
	}
}

public class GiftPackInfo : GiftPackInfoBase
{
    public bool hasBuyed;
    

	public GiftPackInfo () 
	{
	}
	
	public void GiftPackLoadPart(GiftPackInfo giftPackInfo)
	{
		ID = giftPackInfo.ID;
		isCycle = giftPackInfo.isCycle;
		OldCost = giftPackInfo.OldCost;
		NowCost = giftPackInfo.NowCost;
		showTime = giftPackInfo.showTime;
		// New lists are filled by copying, so later changes to the source's lists do not reach
		// this object.
		rewardTypeList = new List<RewardType>();
		rewardIDList = new List<int>();
		rewardNumberList = new List<int>();
		rewardTypeList.AddRange(giftPackInfo.rewardTypeList);
		rewardIDList.AddRange(giftPackInfo.rewardIDList);
		rewardNumberList.AddRange(giftPackInfo.rewardNumberList);
	}
	
}
