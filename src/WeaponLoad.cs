using UnityEngine;
using System;

public class WeaponLoad : InfoLoadBase {
	public static int swordNumber = 0;
	public static int shieldNumber;
	public static int helmetNumber;
	public static int armorNumber;
	
	/// <summary>
	/// 装载武器信息
	/// </summary>
	public static void LoadWeaponInfo() {
		swordNumber=0;
		shieldNumber=0;
		helmetNumber=0;
		armorNumber=0;
		TextAsset txt = Resources.Load("Configure/weapon") as TextAsset;
		string[] p_WeaponInfoSplit = txt.text.Split('\n');
		if(p_WeaponInfoSplit.Length<3)
		{
			return ;
		}

		for(int i=2;i<p_WeaponInfoSplit.Length;i++)
		{
			LoadEveryWeaponInfo(p_WeaponInfoSplit[i]);
		}
		GameDataSave.SaveSwordNumber(swordNumber);
		GameDataSave.SaveShieldNumber(shieldNumber);
		GameDataSave.SaveHelmetNumber(helmetNumber);
		GameDataSave.SaveArmorNumber(armorNumber);
		GameDataSave.SaveSwordIDs();
		GameDataSave.SaveShieldIDs();
		GameDataSave.SaveHelmetIDs();
		GameDataSave.SaveArmorIDs();
		GameDataSave.LoadWeaponInfoOver();
	}
	
	static void LoadEveryWeaponInfo(string weaponStr) {
		string[] p_WeaponSplit = weaponStr.Split(splitWithComma, System.StringSplitOptions.RemoveEmptyEntries);
		if(p_WeaponSplit.Length<5)
		{
			return ;
		}

		WeaponInfo weaponInfo = LoadGetWeaponInfo(ref p_WeaponSplit);
		if(!GameDataSave.WeaponInfoIDs.Contains(weaponInfo.ID))
		{
			GameDataSave.WeaponInfoIDs.Add(weaponInfo.ID);
		}
		SetWeapInfo(weaponInfo);

	}

	static WeaponInfo LoadGetWeaponInfo (ref string[] splitStr) {
		WeaponInfo weaponInfo = new WeaponInfo();
		int partIndex  = 0;
		weaponInfo.ID = int.Parse(splitStr[partIndex++]);
				
		string weapon_Type = splitStr[partIndex++];
		switch(weapon_Type)
		{
		case "3020":   //剑
			weaponInfo.weaponType = WeaponType.Sword;
			swordNumber ++;
			if(swordNumber <= 30)
			{
				GameDataSave.SwordIDs[swordNumber - 1] = weaponInfo.ID;
			}
			break;
		case "3030":  //盾
			weaponInfo.weaponType = WeaponType.Shield;
			shieldNumber ++;
			if(shieldNumber <= 30)
			{
				GameDataSave.ShieldIDs[shieldNumber- 1] = weaponInfo.ID;
			}
			break;
		case "3040":  //头盔
			weaponInfo.weaponType = WeaponType.Helmet;
			helmetNumber ++;
			if(helmetNumber <= 30)
			{
				GameDataSave.HelmetIDs[helmetNumber- 1] = weaponInfo.ID;
			}
			break;
		case "3050":  //铠甲
			weaponInfo.weaponType = WeaponType.Armor;
			armorNumber ++;
			if(armorNumber <= 30)
			{
				GameDataSave.ArmorIDs[armorNumber- 1] = weaponInfo.ID;
			}
			break;
		}

		weaponInfo.name = splitStr[partIndex++];
		weaponInfo.attack = int.Parse(splitStr[partIndex++]);
		weaponInfo.defense = int.Parse(splitStr[partIndex++]);
		weaponInfo.hp = int.Parse(splitStr[partIndex++]);
		weaponInfo.avoid = int.Parse(splitStr[partIndex++]);
		weaponInfo.crit = int.Parse(splitStr[partIndex++]);
		weaponInfo.special = int.Parse(splitStr[partIndex++]);
		weaponInfo.openLevel = int.Parse(splitStr[partIndex++]);
		weaponInfo.whetherShell = splitStr[partIndex++].ToLower()=="y";
		
		ParsePrice(splitStr[partIndex++], ref weaponInfo.priceType, ref weaponInfo.price);
		
		
		ParsePrice(splitStr[partIndex++], ref weaponInfo.inlayPriceType1, ref weaponInfo.inlayPrice1);//第一个宝石镶嵌价格
		weaponInfo.gemType1=(GemType)int.Parse(splitStr[partIndex++]);   //第一个宝石的武器类别
		ParsePrice(splitStr[partIndex++], ref weaponInfo.inlayPriceType2, ref weaponInfo.inlayPrice2);//第2个宝石镶嵌价格
		weaponInfo.gemType2=(GemType)int.Parse(splitStr[partIndex++]);   //第2个宝石的武器类别
		ParsePrice(splitStr[partIndex++], ref weaponInfo.inlayPriceType3, ref weaponInfo.inlayPrice3);//第3个宝石镶嵌价格
		weaponInfo.gemType3=(GemType)int.Parse(splitStr[partIndex++]);   //第3个宝石的武器类别
		return weaponInfo;
	}
	
	/// <summary>
	/// Sets the weap info.
	/// </summary>
	/// <param name="weaponInfo">Weapon info.</param>
	public static void SetWeapInfo(WeaponInfo weaponInfo) {
		GameDataSave.SaveWeaponInfo(weaponInfo);

	}
	
	public static WeaponInfo GetWeapInfo(int ID) {
		return GameDataSave.ReadWeaponInfo(ID);
	}
	
	public static MyWeaponInfo GetMyWeaponInfo(int ID) {
		return GameDataSave.ReadMyWeaponInfo(ID);
	}

	public static void SetMyWeaponInfo(MyWeaponInfo myWeaponInfo) {
		GameDataSave.SaveMyWeaponInfo(myWeaponInfo);
	}


	/// <summary>
	/// Updates the weapon info version.
	/// </summary>
	public static void LoadWeaponInfoVersion()
	{
		TextAsset txt = Resources.Load("Configure/weapon") as TextAsset;
		string[] p_WeaponInfoSplit = txt.text.Split('\n');
		if(p_WeaponInfoSplit.Length<3)
		{
			return ;
		}
		
		for(int i=2;i<p_WeaponInfoSplit.Length;i++)   //从文本的第2(3)行开始进行读取
		{
			string[] p_WeaponSplit = p_WeaponInfoSplit[i].Split(splitWithComma, StringSplitOptions.RemoveEmptyEntries);  //进行分割
			if(p_WeaponSplit.Length<5)
			{
				continue ;
			}
			WeaponInfo weaponInfo = LoadGetWeaponInfo(ref p_WeaponSplit);  
			WeaponInfo weaponInfoTemp = GetWeapInfo(weaponInfo.ID);   //读取本地文件

			if(weaponInfoTemp == null)   //后面的代码会报空指针异常
			{
				SetWeapInfo(weaponInfo);
				continue ;
			}
			if(weaponInfoTemp.openLevel<0)
			{
				weaponInfo.openLevel = weaponInfoTemp.openLevel;
			}
			SetWeapInfo(weaponInfo);
		}
	}

	public static void UpdateMyWeaponInfoVersion()
	{
		GameDataSave.InitMyWeaponInfo();
		MyWeaponInfo myWeaponInfo = null;
		WeaponInfo weaponInfo = null;
		for(int i = 0; i < GameDataSave.myWeaponInfoIDs.Count; i++)
		{
			myWeaponInfo = GetMyWeaponInfo(GameDataSave.myWeaponInfoIDs[i]);
			weaponInfo = GetWeapInfo(GameDataSave.myWeaponInfoIDs[i]);
			if(myWeaponInfo != null && weaponInfo != null)
			{
				((WeaponInfo)myWeaponInfo).CopyWeaponInfo(weaponInfo);   //table fields only: inlaid gems and unlocked sockets stay
				SetMyWeaponInfo(myWeaponInfo);
			}
		}
	}
}
