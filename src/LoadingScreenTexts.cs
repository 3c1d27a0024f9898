using UnityEngine;
using UnityEngine.UI;
public class LoadingScreenTexts : MonoBehaviour {
    public Text LevelText;
    public Text MissionText;
	// Use this for initialization
	void Start () {
    
	}
	
	// Update is called once per frame
	void Update () {
        // Refreshed every frame so values written by other scripts show up; unset keys read as 0.
        LevelText.text = "Level " + PlayerPrefs.GetInt("level");
        MissionText.text = "Mission " + PlayerPrefs.GetInt("MGoal") + " Coin.";
    }
}
