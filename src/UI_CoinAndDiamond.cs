using UnityEngine;

/// <summary>The bar that shows the coin and diamond balances.</summary>
public class UI_CoinAndDiamond : MonoBehaviour
{
	public UILabel uiLabelCoin;
	public UILabel uiLabelDiamond;

	public void UpdateDirectly()
	{
		uiLabelCoin.text = GameDataSave.ReadGoldNumber().ToString();
		uiLabelDiamond.text = GameDataSave.ReadDiamondNumber().ToString();
	}
}
