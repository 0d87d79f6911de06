/*
 * GemInfo describes a configured gem on top of WeaponBase. MyGemInfo is one owned copy of a gem,
 * with its own MyID and current stats taken from the template, used for gems stored individually.
 * The copy constructor carries over the base fields through CopyWeaponInfo plus the gem fields; it
 * does not copy MyID.
 */
using UnityEngine;

public class GemInfo : WeaponBase
{
	public int MyID;
	
	public GemLevel gemLevel;
	
	public GemType gemType;

	public PriceType sellPriceType;

	public int sellPrice;
	
	public GemInfo() {}
	
	public GemInfo(GemInfo gemInfo)
	{
		CopyWeaponInfo(gemInfo);
		gemLevel = gemInfo.gemLevel;
		gemType = gemInfo.gemType;
		sellPriceType = gemInfo.sellPriceType;
		sellPrice = gemInfo.sellPrice;
	}
}

public class MyGemInfo : GemInfo
{
	/// <summary>
	/// These defaults apply only when the parameterless constructor is used; the copying
	/// constructor replaces them with the template's stats.
	/// </summary>
	public int currentHp = 1000;
	public int currentDefense = 100;
	public int currentAttack = 100;
	public MyGemInfo(){}

	/// <summary>
	/// Drawing MyID here also records it in the saved rare-gem ID list, through GetMyGemRandID.
	/// </summary>
	public MyGemInfo(GemInfo gemInfo) : base(gemInfo)
	{
		MyID = GemInfoLoad.GetMyGemRandID();
		currentHp = gemInfo.hp;
		currentDefense = gemInfo.defense;
		currentAttack = gemInfo.attack;
	}
	
	/// <summary>
	/// Compares the stat that matches the gem type with its cap from ParamLoader. Types without a
	/// matching stat, such as Crit and Avoid, always count as at the top.
	/// </summary>
	public bool IsReachTop()
	{
		switch (gemType) 
		{
		case GemType.Guard:
			return currentDefense >= ParamLoader.MaxDefense;
		case GemType.Life:
			return currentHp >= ParamLoader.MaxHp;
		case GemType.Warrior:
			return currentAttack >= ParamLoader.MaxAttack;
		default:
			return true;
		}
	}
	
}
