using UnityEngine;

public class PotionLoad : InfoLoadBase {
	public static int PotionNumber = 0;

	//读取道具文件
	public static void LoadPotionInfo() {
		TextAsset txt = Resources.Load("Configure/prop") as TextAsset;
		string[] p_PotionInfoSplit = txt.text.Split('\n');
		if(p_PotionInfoSplit.Length<3)
		{
			return ;
		}
		for(int i=2;i<p_PotionInfoSplit.Length;i++)
		{
			LoadEveryPotionInfo(p_PotionInfoSplit[i]);
		}
		GameDataSave.SavePotionIDs();
	}
	
	//读取每一行道具信息
	static void LoadEveryPotionInfo(string potionStr) {
		string[] p_PotionSplit = potionStr.Split(splitChar, System.StringSplitOptions.RemoveEmptyEntries);
		if(p_PotionSplit.Length<8)
		{
			return ;
		}
		PotionInfo potionInfo = new PotionInfo();
		int partIndex = 0;
		potionInfo.weaponType = WeaponType.Potion;
		potionInfo.ID = int.Parse(p_PotionSplit[partIndex++]);
		potionInfo.name = p_PotionSplit[partIndex++];
		potionInfo.potionType = (PotionType)int.Parse(p_PotionSplit[partIndex++]);
		potionInfo.para1 = int.Parse(p_PotionSplit[partIndex++]);
		potionInfo.para2 = int.Parse(p_PotionSplit[partIndex++]);
		potionInfo.para3 = int.Parse(p_PotionSplit[partIndex++]);
		ParsePrice(p_PotionSplit[partIndex++], ref potionInfo.priceType, ref potionInfo.price);
		potionInfo.initNum = int.Parse(p_PotionSplit[partIndex++]);



		GameDataSave.PotionIDs[PotionNumber ++] = potionInfo.ID;
		GameDataSave.SavePotionNumber(potionInfo.potionType,potionInfo.initNum);
		GameDataSave.SavePotionInfo(potionInfo.ID, LitJson.JsonMapper.ToJson(potionInfo));
	}

	/// <summary>
	/// 获取道具信息
	/// </summary>
	/// <returns>道具的当前信息</returns>
	/// <param name="type">道具类型</param>
	public static PotionInfo GetPotionInfo(PotionType type) {
		string jsonStr = GameDataSave.ReadPotionInfo(ResourceString.UIPotionID[type]);
		return LitJson.JsonMapper.ToObject<PotionInfo>(jsonStr);
	}
	/// <summary>
	/// Gets the potion info.
	/// </summary>
	/// <returns>The potion info.</returns>
	/// <param name="ID">type.</param>
	public static PotionInfo GetPotionInfo(int ID) {
		string jsonStr = GameDataSave.ReadPotionInfo(ID);
		return LitJson.JsonMapper.ToObject<PotionInfo>(jsonStr);
	}
}
