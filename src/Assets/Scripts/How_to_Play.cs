/*
 * Fills the attached GUIText with black Japanese instructions covering medal-insert controls, the
 * game-over condition, medal values, bonus gaps and how items are collected.
 */
using UnityEngine;

public class How_to_Play : MonoBehaviour {

    // ---------------------------------------------------------------------

    public void Awake()
	{
		guiText.material.color = Color.black;

		guiText.text = "左クリックまたは左Ctrlキーでメダル投入、残りメダル0枚でゲームオーバー" + 
					   "\n" + 
					   "メダルを手前の穴に落とすとメダル取得　銀で1枚、金で5枚、白で25枚" + 
					   "\n" + 
					   "左右の狭い隙間に落とすとボーナスのメダルが自動投入" + 
					   "\n" + 
					   "時折出現するアイテムはメダルをぶつけると取得";
    }
}
