using UnityEngine;
using System;

public class TalentLoad : InfoLoadBase {
	public static int TalentSums = 0;
	/// <summary>
	/// 装载天赋信息
	/// </summary>
	public static void LoadTalentInfo() {
		TalentSums = 0;
		TextAsset txt = Resources.Load("Configure/talent") as TextAsset;
		string[] p_TalentInfoSplit = txt.text.Split('\n');
		if(p_TalentInfoSplit.Length<3)
		{
			return ;
		}

		for(int i=2;i<p_TalentInfoSplit.Length;i++)
		{
			LoadEveryTalentInfo(p_TalentInfoSplit[i]);
		}
		GameDataSave.SaveTalentSumNumber(TalentSums);
		GameDataSave.SaveTalentIDs();
		GameDataSave.LoadTalentInfoOver();
	}
	
	/// <summary>
	/// 加载每一条天赋数据
	/// </summary>
	/// <param name="talentStr"> 天赋info 字符串. </param>
	static void LoadEveryTalentInfo(string talentStr) {
		string[] p_TalentSplit = talentStr.Split(splitChar, System.StringSplitOptions.RemoveEmptyEntries);
		if(p_TalentSplit.Length<7)
		{
			return ;
		}
		TalentSums ++;

		TalentInfo talentInfo = new TalentInfo();
		int partIndex = 0;
		talentInfo.ID = int.Parse(p_TalentSplit[partIndex++]);
		talentInfo.front_gate = int.Parse(p_TalentSplit[partIndex++]);
		talentInfo.talentType = (TalentType)int.Parse(p_TalentSplit[partIndex++]);
		talentInfo.para1 = int.Parse(p_TalentSplit[partIndex++]);
		talentInfo.para2 = int.Parse(p_TalentSplit[partIndex++]);
		talentInfo.para3 = int.Parse(p_TalentSplit[partIndex++]);
		ParsePrice(p_TalentSplit[partIndex++],ref talentInfo.costType, ref talentInfo.costNumber);


		GameDataSave.TalentIDs[TalentSums - 1] = talentInfo.ID;
		if(!GameDataSave.TalentInfoIDs.Contains(talentInfo.ID))
		{
			GameDataSave.TalentInfoIDs.Add(talentInfo.ID);
		}
		GameDataSave.SaveTalentInfo(talentInfo);
		TalentPropeties talentProperties = new TalentPropeties();
		GameDataSave.SaveTalentPropertiesInfo(LitJson.JsonMapper.ToJson(talentProperties));
	}

	/// <summary>
	/// 获取天赋数据
	/// </summary>
	/// <returns>天赋信息.</returns>
	/// <param name="ID">天赋ID.</param>
	public static TalentInfo GetTalentInfo(int ID) {
		return GameDataSave.ReadTalentInfo(ID);

	}

	/// <summary>
	/// 获取已经获得的天赋的属性
	/// </summary>
	/// <returns>The talent propeties.</returns>
	public static TalentPropeties GetTalentPropeties() {
		string jsonStr = GameDataSave.ReadTalentPropertiesInfo();
		return LitJson.JsonMapper.ToObject<TalentPropeties>(jsonStr);
	}

	/// <summary>
	/// Adds the player talent.
	/// </summary>
	/// <param name="playerProperty">Player property.</param>
	public static void AddPlayerTalent(PlayerProperties playerProperty) {
		ReadAndUpdateTalentProperties();
		TalentPropeties talentProperties =  GetTalentPropeties();
		talentProperties.AddPlayerProperties(playerProperty);
	}

	/// <summary>
	/// 读出天赋持有情况，然后根据持有情况，计算出已经拥有的天赋属性和
	/// </summary>
	public static void ReadAndUpdateTalentProperties() {
		int talentSum = GameDataSave.ReadTalentSumNumber();
		GameDataSave.ReadTalentOwned();
		GameDataSave.ReadTalentIDs();

		TalentPropeties talentProperties = new TalentPropeties();
		for(int i=0; i<talentSum;i++){
			if(!GameDataSave.TalentOwned[i]){
				continue;
			}
			AnalysisTalent(GetTalentInfo(GameDataSave.TalentIDs[i]), ref talentProperties);
		}
		GameDataSave.SaveTalentPropertiesInfo(LitJson.JsonMapper.ToJson(talentProperties));
	}

	private static void AnalysisTalent(TalentInfo talentInfo, ref TalentPropeties talentProperties){
		switch(talentInfo.talentType){
		case TalentType.Attack_Reinforcement:
			talentProperties.attackRatio += talentInfo.para1/100f;
			break;
		case TalentType.Crit_Reinforcement:
			talentProperties.critRatio += talentInfo.para1/100f;
			break;
		case TalentType.Bleed:
			talentProperties.bleedProbability += talentInfo.para1/100f;
			talentProperties.bleedHurtRatio += talentInfo.para2/100f;
			talentProperties.bleedDurationTime = talentInfo.para3;
			break;
		case TalentType.More_Thumps:
			talentProperties.thumpProbability += talentInfo.para1/100f;
			break;
		case TalentType.More_Anger:
			talentProperties.angerRatio += talentInfo.para1/100f;
			break;
		case TalentType.Shield_Charge:
			talentProperties.attackChargeNumber += talentInfo.para1;
			talentProperties.shieldPointsRecovery += talentInfo.para2;
			break;
		case TalentType.Defense_Reinforcement:
			talentProperties.defenseRatio += talentInfo.para1/100f;
			break;
		case TalentType.Health_Reinforcement:
			talentProperties.healthRatio += talentInfo.para1/100f;
			break;
		case TalentType.Health_Steal:
			talentProperties.healthStealProbability += talentInfo.para1/100f;
			talentProperties.healthStealRadio += talentInfo.para2/100f;
			break;
		case TalentType.Avoid_Crit:
			talentProperties.critAvoidProbability += talentInfo.para1/100f;
			break;
		case TalentType.Fearless:
			talentProperties.fearlessProbability += talentInfo.para1/100f;
			talentProperties.fearlessRatio += talentInfo.para2/100f;
			break;
		case TalentType.Shield_Reinforcement:
			talentProperties.ShieldAdditionalDefenseRatio += talentInfo.para1/100f;
			break;
		case TalentType.More_Coins:
			talentProperties.coinsAddRatio += talentInfo.para1/100f;
			break;
		case TalentType.More_Exp:
			talentProperties.expAddRatio += talentInfo.para1/100f;
			break;
		case TalentType.Advanced_Poison:
			talentProperties.potionRatio += talentInfo.para1/100f;
			break;
		case TalentType.Victory_Horn:
			talentProperties.recoverBleedRatio += talentInfo.para1/100f;
			break;
		case TalentType.Demolition_Gem:
			talentProperties.demolitionGem = true;
			break;
		}
	}
}
