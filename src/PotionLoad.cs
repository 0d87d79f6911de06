using UnityEngine;

public class PotionLoad : InfoLoadBase {
	public static int PotionNumber = 0;

	//读取道具文件
	public static void LoadPotionInfo() {
		TextAsset txt1 = Resources.Load("Configure/prop") as TextAsset;
		string[] p_LevelInfoSplit = txt1.text.Split('\n');
		if(p_LevelInfoSplit.Length<3)
		{
			return ;
		}
		for(int i=2;i<p_LevelInfoSplit.Length;i++)
		{
			LoadEveryPotionInfo(p_LevelInfoSplit[i]);
		}
		GameDataSave.SavePotionIDs();
	}
	
	//读取每一行道具信息
	static void LoadEveryPotionInfo(string levelStr) {
		string[] p_LevelSplit = levelStr.Split(splitChar, System.StringSplitOptions.RemoveEmptyEntries);
		if(p_LevelSplit.Length<8)
		{
			return ;
		}
		PotionInfo potionInfo = new PotionInfo();
		int partIndex = 0;
		potionInfo.weaponType = WeaponType.Potion;
		potionInfo.ID = int.Parse(p_LevelSplit[partIndex++]);
		potionInfo.name = p_LevelSplit[partIndex++];
		potionInfo.potionType = (PotionType)int.Parse(p_LevelSplit[partIndex++]);
		potionInfo.para1 = int.Parse(p_LevelSplit[partIndex++]);
		potionInfo.para2 = int.Parse(p_LevelSplit[partIndex++]);
		potionInfo.para3 = int.Parse(p_LevelSplit[partIndex++]);
		ParsePrice(p_LevelSplit[partIndex++], ref potionInfo.priceType, ref potionInfo.price);
		potionInfo.initNum = int.Parse(p_LevelSplit[partIndex++]);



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
