using UnityEngine;

public class TalentBase {
	public int ID;
	public TalentType talentType;   //类型
	public int front_gate;   //是否要求前置天赋
	public int para1;   //参数
	public int para2;
	public int para3;
	public PriceType costType;   //购买价格类型
	public int costNumber;   //购买所需价格
}
