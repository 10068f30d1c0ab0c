/*
 * Shared state for shop buttons: price, level, cap, cached gold, whether buying is allowed, and
 * the label objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyItemModel : MonoBehaviour {
	public int maxCountBuy;
	public int costForBuy;
	public int countNow;
	public int goldNow;
	public bool canBuy;
	public GameObject text;
	public GameObject textCount;
}
