using UnityEngine;

/// <summary>One gem place of the fusion view; buttonBacks is where a gem is dropped.</summary>
public class UI_WeaponGemFusionSingleItem : MonoBehaviour
{
	public bool hasEquipedGem;
	public int gemID;
	public UIButton buttonBacks;
	public UISprite spriteGem;

	public void EquippedGem(int ID)
	{
		hasEquipedGem = true;
		gemID = ID;
		spriteGem.spriteName = GemInfoLoad.GetGemInfo(ID).name;
	}

	public void RecyclingGem()
	{
		hasEquipedGem = false;
		gemID = 0;
		spriteGem.spriteName = string.Empty;
	}
}
