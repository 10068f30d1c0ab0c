/*
 * Keeps a best score for each level, reading them from PlayerPrefs at Start and saving one back
 * whenever maxScoreLevel sees a higher value. The stored GameLevel value picks which of the four
 * records a score is compared against.
 */
using UnityEngine;

public class ChoseLevelAndMaxScore : MonoBehaviour
{
    private int idLevel;
    public int maxScoreForlevelPlant;
    public int maxScoreForlevelForrest;
    public int maxScoreForlevelSnow;
    public int maxScoreForlevelHell;
	// Use this for initialization
	void Start ()
	{
	    // PlayerPrefs.GetInt yields 0 for missing keys, so on a first run every record starts at
	    // 0.
	    idLevel = PlayerPrefs.GetInt("GameLevel");
	    maxScoreForlevelPlant = PlayerPrefs.GetInt("maxScoreForlevelPlant");
	    maxScoreForlevelForrest = PlayerPrefs.GetInt("maxScoreForlevelForrest");
	    maxScoreForlevelSnow = PlayerPrefs.GetInt("maxScoreForlevelSnow");
	    maxScoreForlevelHell = PlayerPrefs.GetInt("maxScoreForlevelHell");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Level 1 uses the Plant record, 2 Snow, 3 Forrest and 4 Hell; any other id changes nothing.
    /// With a record of 120, passing 150 saves 150, while passing 100 is ignored.
    /// </summary>
    public void maxScoreLevel(int maxScore){
        switch(idLevel){
            case 1:
                if (maxScoreForlevelPlant < maxScore)
                {
                    maxScoreForlevelPlant = maxScore;
                    PlayerPrefs.SetInt("maxScoreForlevelPlant", maxScoreForlevelPlant);
                }
                break;
            case 2:
                if (maxScoreForlevelSnow < maxScore)
                {
                    maxScoreForlevelSnow = maxScore;
                    PlayerPrefs.SetInt("maxScoreForlevelSnow", maxScoreForlevelSnow);
                }
                break;
            case 3:
                if (maxScoreForlevelForrest < maxScore)
                {
                    maxScoreForlevelForrest = maxScore;
                    PlayerPrefs.SetInt("maxScoreForlevelForrest", maxScoreForlevelForrest);
                }
                break;
            case 4:
                if (maxScoreForlevelHell < maxScore)
                {
                    maxScoreForlevelHell = maxScore;
                    PlayerPrefs.SetInt("maxScoreForlevelHell", maxScoreForlevelHell);
                }
                break;
        }
    }
}
