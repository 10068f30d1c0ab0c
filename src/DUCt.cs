/*
 * Counts zastimer down each frame while showing zastavka and fading this Image by scaling grey
 * with the time left. It then hides zastavka and loads scene index 6.
 */
using UnityEngine;
using UnityEngine.UI;

public class DUCt : MonoBehaviour {

	public float zastimer;
	public GameObject zastavka;


	// Update is called once per frame
	void Update () {

		if (zastimer > 0f) {

			timerzas ();

		}
	}

	void timerzas(){

		if (zastimer > 0f) {
			Time.timeScale = 1f;
			zastavka.SetActive(true);
			zastimer -= Time.deltaTime;

			gameObject.GetComponent<Image>().color = Color.gray * zastimer;
	
			
		}
		if (zastimer <= 0f) 
		{
			zastavka.SetActive(false);
			Application.LoadLevel(6);
		}
	}
}
