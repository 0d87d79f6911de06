

//天赋相关参数
public class TalentPropeties {
	public float attackRatio;   //攻击力加成
	public float bleedProbability;  //流血概率
	public float bleedHurtRatio;   //流血伤害
	public float bleedDurationTime;   //流血持续时间
	public float angerRatio;    //生气速度加成
	public float thumpProbability;   //重击概率加成  攻击"100%"      
	public float critRatio;   //暴击概率加成
	public int attackChargeNumber;   //要求攻击次数
	public int shieldPointsRecovery;   //盾防次数
	
	public float defenseRatio;   //防御力加成
	public float healthRatio;   //生命值加成
	public float healthStealProbability;   //生命汲取
	public float healthStealRadio;   //生命汲取比例
	public float critAvoidProbability;   //避免暴击概率加成
	public float fearlessProbability;   //无畏
	public float fearlessRatio;  //无畏攻击力提升
	public float ShieldAdditionalDefenseRatio;   //盾防反击增加伤害比例
	public float coinsAddRatio;    //金币加成
	public float expAddRatio;    //经验加成
	public float potionRatio;    //治疗药剂加成系数
	public float recoverBleedRatio;   //击败boss后，回复流失血量
	public bool demolitionGem;   //2颗一样的宝石融合可以变成1颗随机宝石

	/// <summary>
	/// 添加天赋属性到角色身上
	/// </summary>
	/// <param name="playerPropeties">给角色添加的属性(最终计算得到)</param>
	public void AddPlayerProperties(PlayerProperties playerPropeties) {
		if(attackRatio>float.Epsilon){
			playerPropeties.attackNormalHurt = (int)System.Math.Ceiling((1+attackRatio)*playerPropeties.attackNormalHurt);
		}
		if(bleedProbability>float.Epsilon){
			playerPropeties.talentAddPara.bleedOn=true;
			playerPropeties.talentAddPara.bleedProbability=bleedProbability;
			playerPropeties.talentAddPara.bleedHurtRatio=bleedHurtRatio;
			playerPropeties.talentAddPara.bleedDurationTime=bleedDurationTime;
		}
		if(angerRatio>float.Epsilon){
			playerPropeties.talentAddPara.angerOn=true;
			playerPropeties.talentAddPara.angerRecoverSpeed+=angerRatio;
		}
		if(thumpProbability>float.Epsilon){
			ParamLoader.SwordDefendSuccessAttackPowerPro+=thumpProbability;
			ParamLoader.ShieldDefendSuccessAttackPowerPro+=thumpProbability;
			ParamLoader.AvoidDefendSuccessAttackPowerPro+=thumpProbability;
		}
		if(critRatio>float.Epsilon){
			playerPropeties.crit+=critRatio;
		}
		if(attackChargeNumber>0){
			playerPropeties.talentAddPara.attackChargeOn=true;
			playerPropeties.talentAddPara.attackChargeNumber=attackChargeNumber;
			playerPropeties.talentAddPara.shieldPointsRecovery=shieldPointsRecovery;
		}
		if(defenseRatio>float.Epsilon){
			float shieldNum=(1+defenseRatio)*playerPropeties.ShieldNumber;   //计算出来为float类型
			playerPropeties.ShieldNumber=(int)shieldNum;
			if(shieldNum-playerPropeties.ShieldNumber>0.5f){
				playerPropeties.ShieldNumber++;
			}
		}
		if(healthRatio>float.Epsilon){
			playerPropeties.BloodMax=(int)System.Math.Ceiling((1+healthRatio)*playerPropeties.BloodMax);
		}
		if(healthStealProbability>float.Epsilon){
			playerPropeties.talentAddPara.healthStealOn=true;
			playerPropeties.talentAddPara.healthStealProbability=healthStealProbability;
			playerPropeties.talentAddPara.healthStealRadio=healthStealRadio;
		}
		if(critAvoidProbability>float.Epsilon){
			playerPropeties.critAvoidProbability+=critAvoidProbability;
		}
		if(fearlessProbability>float.Epsilon){
			playerPropeties.talentAddPara.fearlessOn=true;
			playerPropeties.talentAddPara.fearlessHasUsed=false;
			playerPropeties.talentAddPara.fearlessProbability=fearlessProbability;
			playerPropeties.talentAddPara.fearlessRatio=fearlessRatio;
		}
		if(ShieldAdditionalDefenseRatio>float.Epsilon){
			playerPropeties.ShieldDefendAttackHurtPer = (int)System.Math.Ceiling((1+ShieldAdditionalDefenseRatio)*playerPropeties.ShieldDefendAttackHurtPer);
		}
		if(coinsAddRatio>float.Epsilon){
			playerPropeties.talentAddPara.moreCoinsOn=true;
			playerPropeties.talentAddPara.coinsAddRatio=coinsAddRatio;
		}
		if(expAddRatio>float.Epsilon){
			playerPropeties.talentAddPara.moreExpOn=true;
			playerPropeties.talentAddPara.expAddRatio=expAddRatio;
		}
		if(potionRatio>float.Epsilon){
			playerPropeties.talentAddPara.advancedPoisonOn=true;
			playerPropeties.talentAddPara.potionRatio=potionRatio;
		}
		if(recoverBleedRatio>float.Epsilon){
			playerPropeties.talentAddPara.victoryHornOn=true;
			playerPropeties.talentAddPara.recoverBleedRatio=recoverBleedRatio;
		}
	}//end of AddPlayerProperties
	
	
}//end of class TalentPropeties
