/*
 * The confirm button starts a coroutine that shows the loading screen and resets progress to level
 * 1. It sets "a1" and MGoal 300 and clears boots, shield and count. It only raises water and
 * lifepref to floors, so higher saved values are kept. It then waits three seconds and loads
 * LevelToLoad asynchronously with a progress bar. Once loading is done, it sets game time to zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class LoadingScreenyes : MonoBehaviour
{

    public string LevelToLoad;
    public Image LoadingBar;
    public Text LoadingText;
    public Image LoadingScreen0;
    private int LoadingProgress;


    // Use this for initialization
    void Start()
    {
        LoadingScreen0.gameObject.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
    }

    IEnumerator DisplayLoadingScreen(string Level)
    {
        LoadingScreen0.gameObject.SetActive(true);

        // LoadingProgress is 0 on the first run, so the bar starts at zero width.
        LoadingBar.transform.localScale = new Vector3(LoadingProgress, LoadingBar.transform.localScale.y, LoadingBar.transform.localScale.z);
        LoadingText.text = "Loading Progress " + LoadingProgress + "%";
        PlayerPrefs.SetInt("level", 1);
        PlayerPrefs.SetString("levelname", "a1");
        PlayerPrefs.SetInt("notfirstlevels", 0);
        PlayerPrefs.SetInt("MGoal", 300);
        PlayerPrefs.SetInt("boots", 0);
        PlayerPrefs.SetInt("countpref", 0);
        // A floor of 42: a saved 30 becomes 42, while a saved 50 stays 50. lifepref works the same
        // way with 4.
        if (PlayerPrefs.GetFloat("water")<42)
            PlayerPrefs.SetFloat("water", 42);
        if (ZPlayerPrefs.GetInt("lifepref") < 4)
            ZPlayerPrefs.SetInt("lifepref", 4);
        PlayerPrefs.SetInt("life1pref", 100);
        PlayerPrefs.SetInt("shield", 0);
        PlayerPrefs.SetInt("newgame1", 1);
        PlayerPrefs.SetInt("BaseQ", 32);
        // The wait comes before loading begins, so the screen shows the starting percentage for
        // those three seconds.
        yield return new WaitForSeconds(3);


        AsyncOperation async = Application.LoadLevelAsync(Level);
        while (!async.isDone)
        {
            // The value is truncated to a whole percent. At 90 or more, the text switches to the
            // complete message.
            LoadingProgress = (int)(async.progress * 100);
            LoadingText.text = "Loading Progress " + LoadingProgress + "%";
            LoadingBar.transform.localScale = new Vector3(async.progress, LoadingBar.transform.localScale.y, LoadingBar.transform.localScale.z);
            if (LoadingProgress >= 90)
            {
                LoadingText.text = "Loading Progress Complete";
            }

            yield return null;
        }
        // This is reached only after isDone and leaves game time frozen.
        Time.timeScale = 0;
    }

    public void LoadScreenbotton()
    {
        StartCoroutine(DisplayLoadingScreen(LevelToLoad));
    }
}
