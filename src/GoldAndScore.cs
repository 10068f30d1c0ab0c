/*
 * The gold label refreshes every frame from PlayerPrefs. The level label uses "LevelTower", which
 * is read once in Start, and updates only when AllButton calls reloadDate. BuyItem and buyButton
 * are empty, so the interface only serves that refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldAndScore : MonoBehaviour, BuyItemInterface{

	public GameObject goldObject;
	public GameObject levelObject;
	private int gold;
	private int score;
	// Use this for initialization
	void Start () {
		gold = PlayerPrefs.GetInt ("gold");
		score = PlayerPrefs.GetInt ("LevelTower");
	}
	
	// Update is called once per frame
	void Update () {
		gold = PlayerPrefs.GetInt ("gold");
		goldObject.GetComponentInChildren<Text> ().text = gold.ToString();
	}

	public void BuyItem(){

	}

	public void reloadDate(){
		gold = PlayerPrefs.GetInt ("gold");
		goldObject.GetComponentInChildren<Text> ().text = gold.ToString();
		levelObject.GetComponentInChildren<Text> ().text = score.ToString();
	}

	public void buyButton(){

	}
}
