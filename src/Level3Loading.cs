/*
 * When a collider tagged windoor enters this trigger, the door is hidden and a coroutine starts.
 * The coroutine shows the loading screen and writes fixed starting prefs for the Inspector-set
 * levelnumb and LevelToLoad. It mutes all audio, waits three seconds, then loads the scene
 * asynchronously with a progress bar. Once loading is done, it sets game time to zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class Level3Loading : MonoBehaviour
{

    public string LevelToLoad;
    public int levelnumb;
    public AudioSource music;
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

        // LoadingProgress is still 0 on the first run, so the bar starts at zero width.
        LoadingBar.transform.localScale = new Vector3(LoadingProgress, LoadingBar.transform.localScale.y, LoadingBar.transform.localScale.z);
        LoadingText.text = "Loading Progress " + LoadingProgress + "%";

        PlayerPrefs.SetInt("newgame1", 1);
        PlayerPrefs.SetInt("level", levelnumb);
        PlayerPrefs.SetString("levelname", LevelToLoad);
        PlayerPrefs.SetInt("boots", 0);
        PlayerPrefs.SetInt("countpref", 0);
        // Unlike the other loaders, water and lifepref are set outright to 24 and 5, overwriting
        // any higher value. boots and shield are also cleared.
        PlayerPrefs.SetFloat("water", 24);
        ZPlayerPrefs.SetInt("lifepref", 5);
        PlayerPrefs.SetInt("life1pref", 100);
        PlayerPrefs.SetInt("shield", 0);
        // This is the global listener volume, so every sound is silenced. Nothing here restores
        // it.
        AudioListener.volume = 0;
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
        // Game time stays frozen once loading finishes.
        Time.timeScale = 0;
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "windoor")
        {
            StartCoroutine(DisplayLoadingScreen(LevelToLoad));
            // Deactivating the door disables its collider, so the same door cannot start a second
            // load.
            coll.gameObject.SetActive(false);
        }
    }
}
