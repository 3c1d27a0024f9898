/*
 * This is the new-game button of a menu. LoadScreenbotton opens the suremenu confirmation if
 * contbutsure is active. Otherwise it sets Tutorial to 1 and starts the coroutine. The coroutine
 * shows the loading screen and overwrites the saved progress prefs with level 1 starting values.
 * It waits three seconds, then loads LevelToLoad asynchronously while updating the bar and text.
 * Unlike the other loaders, it leaves game time unchanged after loading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class LoadingScreen : MonoBehaviour
{

    public string LevelToLoad;
    public GameObject suremenu;
    public GameObject contbutsure;
    public Image LoadingBar;
    public Text LoadingText;
    public Image LoadingScreen0;
    private int LoadingProgress;


    // Use this for initialization
    void Start()
    {
        // Both panels start hidden, and only the button handler reveals them.
        suremenu.gameObject.SetActive(false);
        LoadingScreen0.gameObject.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
    }

    IEnumerator DisplayLoadingScreen(string Level)
    {
        LoadingScreen0.gameObject.SetActive(true);

        // The bar starts from LoadingProgress, which is 0 on the first run.
        LoadingBar.transform.localScale = new Vector3(LoadingProgress, LoadingBar.transform.localScale.y, LoadingBar.transform.localScale.z);
        LoadingText.text = "Loading Progress " + LoadingProgress + "%";

        // Every value below is written unconditionally, including water 42 and lifepref 4.
        // LoadingScreenyes only raises those two to floors.
        PlayerPrefs.SetInt("level", 1);
        PlayerPrefs.SetString("levelname", "a1");
        PlayerPrefs.SetInt("boots", 0);
        PlayerPrefs.SetInt("notfirstlevels", 0);
        PlayerPrefs.SetInt("MGoal", 300);
        PlayerPrefs.SetInt("countpref", 0);
        PlayerPrefs.SetFloat("water", 42);
        ZPlayerPrefs.SetInt("lifepref", 4);
        PlayerPrefs.SetInt("life1pref", 100);
        PlayerPrefs.SetInt("shield", 0);
        PlayerPrefs.SetInt("newgame1", 1);
        PlayerPrefs.SetInt("BaseQ", 32);
        yield return new WaitForSeconds(3);


        // The scene comes from the Level argument, set in the Inspector, not from the "levelname"
        // pref written above as "a1".
        AsyncOperation async = Application.LoadLevelAsync(Level);
        while (!async.isDone)
        {
            // The value is truncated, so 0.9 progress reads 90 and triggers the complete text.
            LoadingProgress = (int)(async.progress * 100);
            LoadingText.text = "Loading Progress " + LoadingProgress + "%";
            LoadingBar.transform.localScale = new Vector3(async.progress, LoadingBar.transform.localScale.y, LoadingBar.transform.localScale.z);
            if (LoadingProgress >= 90)
            {
                LoadingText.text = "Loading Progress Complete";
            }
          
            yield return null;
        }
    }

    public void LoadScreenbotton()
    {
        // Every press clears Tutorial first. It becomes 1 only when loading actually starts, so
        // opening the confirmation leaves it at 0.
        PlayerPrefs.SetInt("Tutorial", 0);
        if (contbutsure.gameObject.activeSelf)
        {
            suremenu.gameObject.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetInt("Tutorial", 1);
            StartCoroutine(DisplayLoadingScreen(LevelToLoad));
        }
    }

}
