/*
 * Loads LevelToLoad from a button or a "windoor" trigger and resets stored progress for a fresh
 * run at level 3. DisplayLoadingScreen starts the async load first, writes the reset values while
 * it runs, then updates the bar and percentage each frame until done.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Level2Loading : MonoBehaviour {
	public string LevelToLoad;
	
	public Image LoadingBar;
	public Text LoadingText;
	private int LoadingProgress;
	public Image LoadingScreen0;
	
	// Use this for initialization
	void Start ()
	{
		LoadingScreen0.gameObject.SetActive (false);
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	IEnumerator DisplayLoadingScreen ( string Level)
	{
		
		LoadingScreen0.gameObject.SetActive (true);
		// LoadingProgress is 0 on a first run, so the bar starts at zero width.
		LoadingBar.transform.localScale = new Vector3(LoadingProgress, LoadingBar.transform.localScale.y,LoadingBar.transform.localScale.z);
		LoadingText.text = "Loading Progress " + LoadingProgress+ "%";
		
		// Loading starts before the PlayerPrefs writes below; with no wait, all of them run in the
		// same frame.
		AsyncOperation async = Application.LoadLevelAsync (Level);
		
		PlayerPrefs.SetInt ("level", 3);
		PlayerPrefs.SetString("levelname","a3");

		
		PlayerPrefs.SetInt ("boots",0);
		
		PlayerPrefs .SetInt ("countpref", 0);
		PlayerPrefs .SetFloat ("water", 42f);
		ZPlayerPrefs .SetInt ("lifepref", 7);
		PlayerPrefs .SetInt ("life1pref", 100);
		PlayerPrefs .SetInt ("shield",0);
		
		
		PlayerPrefs.SetInt("newgame1",1);
		
		
		
		while (!async .isDone)
		{
			LoadingProgress = (int)(async.progress *100);
			LoadingText.text = "Loading Progress " + LoadingProgress+ "%";
			LoadingBar.transform.localScale = new Vector3(async.progress ,LoadingBar.transform.localScale.y,LoadingBar.transform.localScale.z);
			
			
			
			yield return null;
			
		}
		
		
		
		
	}
	
	public void LoadScreenbotton ()
	{
		
		StartCoroutine (DisplayLoadingScreen (LevelToLoad));
		
	}
	
	
	
	
	
	void OnTriggerEnter2D (Collider2D coll)
	{
		
		
		
		if (coll.gameObject.tag== "windoor" ) {
			
			StartCoroutine (DisplayLoadingScreen (LevelToLoad));
			// Hiding the door stops it from triggering a second load.
			coll.gameObject.SetActive (false);
			
			
			
		}
		
		
		
		
		
	}
	
	
	
	
	
}
