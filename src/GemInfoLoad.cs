/*
 * Loads gem configuration rows into GameDataSave and manages rare gems, which are stored per owned
 * copy as JSON under a random MyID. InitGemBags turns each rare gem in the 25 bag slots into a
 * MyGemInfo and replaces the slot value with the new MyID. GetGemInfo then resolves a bag value
 * first as a configured gem ID and otherwise as a rare gem ID. The rare ID list is a JSON list
 * that is read, changed and written back on every update.
 */
using UnityEngine;
using LitJson;
using System;
using System.Collections.Generic;

public class GemInfoLoad : InfoLoadBase
{
	public GemInfoLoad() {}
	
	public static int GemNumber = 0;
	
	public static void LoadGemInfo()
	{
        TextAsset txt = Resources.Load("Configure/gem") as TextAsset;
        string[] filearr = txt.text.Split(new char[] { '\n' });

        if (filearr.Length < 3)
        {
            return;
        }
        for (int i = 2; i < filearr.Length; i++)
        {
            LoadEveryGemInfo(filearr[i]);
        }
		
		GameDataSave.SaveGemNumber(GemNumber);
		GameDataSave.SaveGemIDs();
		GameDataSave.LoadGemOver();
	}
	
	public static void LoadEveryGemInfo(string GemStr)
	{
		string[] strArray = GemStr.Split(splitWithComma, StringSplitOptions.RemoveEmptyEntries);
		// Rows need at least nine fields, but full parsing reads eleven; short rows throw.
		if (strArray.Length < 9) 
		{
			return;
		}
		
		GemInfo gemInfo = new GemInfo();
		int i = 0;
		gemInfo.weaponType = WeaponType.Gem;
		gemInfo.ID = int.Parse(strArray[i++]);
		gemInfo.name = strArray[i++];
		
		// A type or level string matching none of the cases leaves the enum at its default value.
		switch (strArray[i++]) 
		{
		case VariablesAssist.NUMBER_ONE_STRING:
			gemInfo.gemType = GemType.Warrior;
			break;
		case VariablesAssist.NUMBER_TWO_STRING:
			gemInfo.gemType = GemType.Guard;
			break;
		case VariablesAssist.NUMBER_THREE_STRING:
			gemInfo.gemType = GemType.Life;
			break;
		case VariablesAssist.NUMBER_FOUR_STRING:
			gemInfo.gemType = GemType.Crit;
			break;
		case VariablesAssist.NUMBER_FIVE_STRING:
			gemInfo.gemType = GemType.Avoid;
			break;
		}
		
		switch (strArray[i++]) 
		{
		case VariablesAssist.NUMBER_ONE_STRING:
			gemInfo.gemLevel = GemLevel.LowLevel;
			break;
		case VariablesAssist.NUMBER_TWO_STRING:
			gemInfo.gemLevel = GemLevel.MiddleLevel;
			break;
		case VariablesAssist.NUMBER_THREE_STRING:
			gemInfo.gemLevel = GemLevel.HighLevel;
			break;
		case VariablesAssist.NUMBER_FOUR_STRING:
			gemInfo.gemLevel = GemLevel.Sovereign;
			break;
        case VariablesAssist.NUMBER_FIVE_STRING:
            gemInfo.gemLevel = GemLevel.RareGem;
            break;
		}
		gemInfo.attack = int.Parse(strArray[i++]);
		gemInfo.hp = int.Parse(strArray[i++]);
		gemInfo.defense = int.Parse(strArray[i++]);
		gemInfo.crit = int.Parse(strArray[i++]);
		gemInfo.avoid = int.Parse(strArray[i++]);
		
		ParsePrice(strArray[i++], ref gemInfo.priceType, ref gemInfo.price);
		ParsePrice(strArray[i++], ref gemInfo.sellPriceType, ref gemInfo.sellPrice);
		
		// GemNumber is not reset by LoadGemInfo, so a second load continues from the previous
		// count.
		GameDataSave.GemIDs[GemNumber++] = gemInfo.ID;
		if (!GameDataSave.GemInfoIDs.Contains(gemInfo.ID)) 
		{
			GameDataSave.GemInfoIDs.Add(gemInfo.ID);
		}
		GameDataSave.SaveGemInfo(gemInfo);
	}
	
    public static void InitGemBags()
    {
        GameDataSave.ReadGemBags();
        // Bag slots are fixed at 25, and a value above zero marks a filled slot.
        for (int i = 0; i < 25; i++)
        {
            if (GameDataSave.GemBags[i] > 0)
            {
                GemInfo itemInfo = GetGemInfo(GameDataSave.GemBags[i]);
                switch (itemInfo.gemLevel)
                {
                    case GemLevel.RareGem:
                        // After this runs, the slot holds the per-copy ID instead of the
                        // configured ID. AddRareGemIDs inside SetMyRareGemInfo finds the ID
                        // already listed and does not add it twice.
                        MyGemInfo myGemInfo = new MyGemInfo(itemInfo);
                        SetMyRareGemInfo(myGemInfo);
                        GameDataSave.GemBags[i] = myGemInfo.MyID;
                        break;
                    default:
                        break;
                }
                // Counted for every filled slot, rare or not.
                GameDataSave.AddAchievementGainGems();
            }
        }
        GameDataSave.SaveGemBags();
    }
	
	public static GemInfo GetGemInfo(int ID)
	{
		GemInfo itemInfo = GameDataSave.ReadGemInfo(ID);
        if (itemInfo == null)
        {
            // No configured gem has this ID, so it is treated as a rare gem's MyID.
            itemInfo = GetMyRareGemInfo(ID);
        }
		return itemInfo;
	}
    public static MyGemInfo GetMyRareGemInfo(int ID)
    {
        string gemInfoStr = GameDataSave.ReadRareGemInfo(ID);
        return JsonMapper.ToObject<MyGemInfo>(gemInfoStr);
    }
    public static void SetMyRareGemInfo(MyGemInfo myGemInfo)
    {
        AddRareGemIDs(myGemInfo.MyID);
        GameDataSave.SaveRareGemInfo(myGemInfo.MyID, JsonMapper.ToJson(myGemInfo));
    }

    public static void DeleteMyGemInfo(int ID)
    {
        DeleteMyGemID(ID);
        GameDataSave.RemoveRareGemInfo(ID);
    }

    public static List<int> GetRareGemIDs()
    {
        string idsStr = GameDataSave.ReadRareGemID();
        List<int> ids = JsonMapper.ToObject<List<int>>(idsStr);
        // An absent or empty saved list gives null from the mapper, which becomes an empty list so
        // callers can add to it.
        if (ids == null) 
        {
            ids = new List<int>();
        }        
        return ids;
    }
    public static void DeleteMyGemID(int ID)
    {
        List<int> ids = GetRareGemIDs();
        // Removes only the first match. A missing ID leaves the list unchanged, but the list is
        // still written back.
        ids.Remove(ID);
        SetRareGemIDs(ids);
    }
    
    public static void AddRareGemIDs(int ID)
    {
        List<int> ids = GetRareGemIDs();
        if (!ids.Contains(ID)) 
        {
			ids.Add(ID);
        }
        SetRareGemIDs(ids);
    }
    public static void SetRareGemIDs(List<int> list)
    {
        GameDataSave.SaveRareGemID(JsonMapper.ToJson(list));
    }

    /// <summary>
    /// Draws random values between 1 and 1000000, skipping those already used by rare gems or
    /// present as keys in ResourceString.UIGemUpgradID. The loop runs until a free value is found,
    /// and the value is saved at once so the next draw cannot reuse it.
    /// </summary>
    public static int GetMyGemRandID()
    {
        List<int> ids = GetRareGemIDs();
        bool isFind = false;
        int id = -1;
        while (!isFind)
        {
            id = MyRange.GetRandomInt(VariablesAssist.NUMBER_ONE, 1000000);
            if (!ids.Contains(id) && !ResourceString.UIGemUpgradID.ContainsKey(id))
            {
                isFind = true;
            }
        }
        ids.Add(id);
        SetRareGemIDs(ids);
        return id;
    }
}
