/*
 * Picks the main menu's buttons from saved progress when the scene loads: it resets the time
 * scale, initializes ZPlayerPrefs, then reads the "level", "notingame" and "notfirstlevels" ints
 * and shows or hides the continue button, the level generator object and the credits object.
 */
using UnityEngine;

public class mainmenumanager : MonoBehaviour {
    public GameObject Credits;
    public GameObject contbutton, LevelGenerator;

    void Start () {
        // Time.timeScale is global and survives scene loads, so this restores normal speed.
        Time.timeScale = 1;
        ZPlayerPrefs.Initialize("PASSWORD_PLACEHOLDER", "SALT_PLACEHOLDER");
        // A missing key reads as 0, so a first launch hides both buttons; level exactly 1 matches
        // no branch and keeps the scene's own states.
        if (PlayerPrefs.GetInt("level") < 1)
        {
            contbutton.gameObject.SetActive(false);
            LevelGenerator.gameObject.SetActive(false);
        }
        else if(PlayerPrefs.GetInt("level") > 1 && PlayerPrefs.GetInt("notingame") >= 1 && PlayerPrefs.GetInt("notfirstlevels") >= 1 && PlayerPrefs.GetInt("level") <= 50 )
        {
            LevelGenerator.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("level") > 1 && PlayerPrefs.GetInt("notingame") == 0 && PlayerPrefs.GetInt("level") <= 50)
        {
            contbutton.gameObject.SetActive(true);
            LevelGenerator.gameObject.SetActive(false);
            
        }
        else if (PlayerPrefs.GetInt("level") > 50)
        {
            contbutton.gameObject.SetActive(false);
            LevelGenerator.gameObject.SetActive(false);
            Credits.gameObject.SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
