using UnityEngine;

/// <summary>The gem bag: one sprite a slot, named after the gem in it, empty for an empty slot.</summary>
public class UI_WeaponGemBag : MonoBehaviour
{
	public UISprite[] gemSprites = new UISprite[0];

	public void UpdateGemBags()
	{
		GameDataSave.ReadGemBags();
		for (int i = 0; i < gemSprites.Length; i++)
		{
			int ID = GameDataSave.GemBags[i];
			gemSprites[i].spriteName = ID > 0 ? GemInfoLoad.GetGemInfo(ID).name : string.Empty;
		}
	}
}
