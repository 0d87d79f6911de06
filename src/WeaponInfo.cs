using UnityEngine;

public class WeaponInfo : WeaponBase{

	public int WeaponIndex;   //一件武器对应了三个图片，此为第几个图片
	public bool whetherShell;   //是否需要壳，看到武器是否有防御标志
	public int special;  //特殊属性 无畏等级
	public PriceType inlayPriceType1 = PriceType.Free;   //初始状态为免费镶嵌，免费为0
	public int inlayPrice1 = 0;   //镶嵌价格
	public GemType gemType1=GemType.None;   //镶嵌的宝石的类型

	public PriceType inlayPriceType2 = PriceType.Free;   //初始状态为免费镶嵌，免费为0
	public int inlayPrice2 = 0;   //镶嵌价格
	public GemType gemType2=GemType.None;   //镶嵌的宝石的类型

	public PriceType inlayPriceType3 = PriceType.Free;   //初始状态为免费镶嵌，免费为0
	public int inlayPrice3 = 0;   //镶嵌价格
	public GemType gemType3=GemType.None;   //镶嵌的宝石的类型

	public void CopyWeaponInfo(WeaponInfo weaponInfo){
		base.CopyWeaponInfo(weaponInfo);
		this.WeaponIndex = weaponInfo.WeaponIndex;
		this.whetherShell = weaponInfo.whetherShell;
		this.special = weaponInfo.special;
		this.inlayPriceType1 = weaponInfo.inlayPriceType1;
		this.inlayPrice1 = weaponInfo.inlayPrice1;
		this.gemType1 = weaponInfo.gemType1;
		this.inlayPriceType2 = weaponInfo.inlayPriceType2;
		this.inlayPrice2 = weaponInfo.inlayPrice2;
		this.gemType2 = weaponInfo.gemType2;
		this.inlayPriceType3 = weaponInfo.inlayPriceType3;
		this.inlayPrice3 = weaponInfo.inlayPrice3;
		this.gemType3 = weaponInfo.gemType3;
	}
	
}

public class MyWeaponInfo : WeaponInfo {
	public bool hasUnLocked1 = false;   //记录此宝石孔是否已经免费解锁，如果没有解锁，在拿起宝石的时候，就会重新计算镶嵌价格
	public int GemID1 = -1;   //宝石ID为-1表示没有镶嵌宝石
	public bool hasUnLocked2 = false;   //记录此宝石孔是否已经免费解锁，如果没有解锁，在拿起宝石的时候，就会重新计算镶嵌价格
	public int GemID2 = -1;   //宝石ID为-1表示没有镶嵌宝石
	public bool hasUnLocked3 = false;   //记录此宝石孔是否已经免费解锁，如果没有解锁，在拿起宝石的时候，就会重新计算镶嵌价格
	public int GemID3 = -1;   //宝石ID为-1表示没有镶嵌宝石

	public MyWeaponInfo(){}

	public MyWeaponInfo(WeaponInfo weaponInfo){
		CopyWeaponInfo(weaponInfo);
	}

	public void CopyWeaponInfo(WeaponInfo weaponInfo){
		base.CopyWeaponInfo(weaponInfo);
		if(weaponInfo.inlayPriceType1 == PriceType.Free){
			this.hasUnLocked1 = true;
			this.GemID1 = -1;
		}else{
			this.hasUnLocked1 = false;
			this.GemID1 = -1;
		}
		if(weaponInfo.inlayPriceType2 == PriceType.Free){
			this.hasUnLocked2 = true;
			this.GemID2 = -1;
		}else{
			this.hasUnLocked2 = false;
			this.GemID2 = -1;
		}
		if(weaponInfo.inlayPriceType3 == PriceType.Free){
			this.hasUnLocked3 = true;
			this.GemID3 = -1;
		}else{
			this.hasUnLocked3 = false;
			this.GemID3 = -1;
		}
	}
}
