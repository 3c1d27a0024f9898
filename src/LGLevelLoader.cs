/*
 * The button LoadScreenbotton copies the "levelname" and "level" prefs into fields and starts a
 * coroutine. The coroutine shows the loading screen, writes the prefs for entering that level,
 * waits three seconds, then loads the scene asynchronously while updating the bar and text each
 * frame. Once loading is done, it sets game time to zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class LGLevelLoader : MonoBehaviour
{
    /// <summary>
    /// These are set by LoadScreenbotton before the coroutine reads them.
    /// </summary>
    string LevelToLoad;
    int levelnum;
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
        // LoadingProgress is 0 on the first run, so the bar starts at zero width. Later runs start
        // from the last value reached.
        LoadingBar.transform.localScale = new Vector3(LoadingProgress, LoadingBar.transform.localScale.y, LoadingBar.transform.localScale.z);
        LoadingText.text = "Loading Progress " + LoadingProgress + "%";
        PlayerPrefs.SetInt("notingame", 1);
        PlayerPrefs.SetInt("notfirstlevels", 1);
        PlayerPrefs.SetInt("level", levelnum);
        PlayerPrefs.SetString("levelname", LevelToLoad);
        PlayerPrefs.SetInt("countpref", 0);
        // water and lifepref are only raised to floors of 42 and 4, so higher saved values
        // survive. life1pref is always reset to 100.
        if (PlayerPrefs.GetFloat("water")<42)
            PlayerPrefs.SetFloat("water", 42);
        if (ZPlayerPrefs.GetInt("lifepref") < 4)
            ZPlayerPrefs.SetInt("lifepref", 4);
        PlayerPrefs.SetInt("life1pref", 100);
        PlayerPrefs.SetInt("newgame1", 1);
        PlayerPrefs.SetInt("BaseQ", 32);
        yield return new WaitForSeconds(3);


        // The scene name comes from the pref written just above, which holds LevelToLoad.
        AsyncOperation async = Application.LoadLevelAsync(PlayerPrefs.GetString("levelname"));
        while (!async.isDone)
        {
            // The percentage is truncated, so 0.899 shows as 89. At 90 or more, the text switches
            // to the completed message.
            LoadingProgress = (int)(async.progress * 100);
            LoadingText.text = "Loading Progress " + LoadingProgress + "%";
            // The bar's x scale uses the raw 0 to 1 progress, not the percentage.
            LoadingBar.transform.localScale = new Vector3(async.progress, LoadingBar.transform.localScale.y, LoadingBar.transform.localScale.z);
            if (LoadingProgress >= 90)
            {

                LoadingText.text = "Loading Completed";
            }

            yield return null;
        }
        // This runs only after isDone and leaves game time frozen.
        Time.timeScale = 0;
    }

    public void LoadScreenbotton()
    {
        LevelToLoad = PlayerPrefs.GetString("levelname");
        levelnum = PlayerPrefs.GetInt("level");
        StartCoroutine(DisplayLoadingScreen(LevelToLoad));
    }

}
