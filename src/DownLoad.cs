using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Loading screen: on start it loads the scene whose build index is stored under "GameLevel".
/// </summary>
public class DownLoad : MonoBehaviour {

	int levelDownload;

	// Use this for initialization
	void Start () {
		levelDownload = PlayerPrefs.GetInt("GameLevel");

		StartCoroutine ("downLoadScene");
	}

	IEnumerator downLoadScene(){
		// A missing "GameLevel" key reads as 0.
		AsyncOperation async  = Application.LoadLevelAsync (levelDownload);
		while (!async.isDone) {
			yield return true;
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
