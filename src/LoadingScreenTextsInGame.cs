/*
 * On start, computes this level's score, adds it to the running total and fills the score texts.
 * Every frame after that, it hides the level and mission texts from level 5 on, or refreshes them
 * below that.
 */
using UnityEngine;
using UnityEngine.UI;
public class LoadingScreenTextsInGame : MonoBehaviour {
    public Text LevelText;
    public Text MissionText;
    public Text CLBText;
    public Text LvlScoreText;
    public Text TotScoreText;
    // Use this for initialization
    void Start () {
        // The score is 100 per level minus 2 per coin left behind. For example, level 3 with 20
        // coins lost gives 300 - 40 = 260. It goes negative once more than 50 coins per level are
        // lost.
        ZPlayerPrefs.SetInt("lvlScore", 100 * PlayerPrefs.GetInt("level") - PlayerPrefs.GetInt("countpreflost") * 2);
        // The total grows each time this component starts, so starting the scene again adds the
        // score again.
        PlayerPrefs.SetInt("TotScore", PlayerPrefs.GetInt("TotScore") + ZPlayerPrefs.GetInt("lvlScore"));
        CLBText.text = "Coins Left Behind: " + PlayerPrefs.GetInt("countpreflost");
        LvlScoreText.text = "Score: " + ZPlayerPrefs.GetInt("lvlScore") + "/" + (100 * PlayerPrefs.GetInt("level"));
        TotScoreText.text = "Total Score: " + PlayerPrefs.GetInt("TotScore");
    }
	
	// Update is called once per frame
	void Update () {
        // From level 5 on, both texts are hidden.
        if (PlayerPrefs.GetInt("level") >= 5)
        {
            LevelText.gameObject.SetActive(false);
            MissionText.gameObject.SetActive(false);
        }
        else
        {
            LevelText.gameObject.SetActive(true);
            MissionText.gameObject.SetActive(true);
            LevelText.text = "Level " + PlayerPrefs.GetInt("level");
            MissionText.text = "Mission " + PlayerPrefs.GetInt("MGoal") + " Coin.";
        }
	}
}
