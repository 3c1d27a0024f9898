/*
 * Runs the end-of-level transition when the player touches a "windoor" object or Gobuttonclick is
 * pressed. DisplayLoadingScreen writes the next level's progress values to PlayerPrefs, submits
 * the score, mutes audio, waits three seconds and loads the scene named under "levelname" while
 * updating the bar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;




public class Level1Loading : MonoBehaviour {
	
	public string LevelToLoad;
	public Image LoadingBar;
	public Text LoadingText;
	private int LoadingProgress;
	public Image LoadingScreen0;
	public int levelnumb;
	public AudioSource music;
	int rand;
	int[] goalarray= new int[]{50,100,200,300,400,500,600};
	
	// Use this for initialization
	void Start ()
	{

		PlayerPrefs.SetString("mapname",Application.loadedLevelName);
		LoadingScreen0.gameObject.SetActive (false);
		// Integer Random.Range excludes its max, so rand is 1 to 4 and goalarray's first, sixth
		// and seventh entries are never chosen.
		rand= UnityEngine.Random.Range(1,5);

		PlayerPrefs.SetInt ("notingame",0);

		
	}
	
	// Update is called once per frame
	void Update () {

		
	}
	
	
	
	IEnumerator DisplayLoadingScreen ( string Level)
	{

		LoadingScreen0.gameObject.SetActive (true);
		LoadingBar.transform.localScale = new Vector3(LoadingProgress, LoadingBar.transform.localScale.y,LoadingBar.transform.localScale.z);
		LoadingText.text = "Loading Progress " + LoadingProgress+ "%";

		// With "notfirstlevels" at 0 the Level argument is stored; otherwise the level counter
		// goes up by one and "a0" is stored, so the load below may ignore Level.
		if (PlayerPrefs .GetInt ("notfirstlevels")==0){
		
		PlayerPrefs.SetInt ("level", levelnumb);
		PlayerPrefs.SetString("levelname",Level);
		}else {
			PlayerPrefs.SetInt ("notingame",1);
		PlayerPrefs.SetInt ("level",PlayerPrefs .GetInt ("level")+1);
		PlayerPrefs.SetString("levelname","a0");
		}

		// e.g. rand 2 adds 200 to the running goal.
		PlayerPrefs.SetInt ("MGoal",PlayerPrefs .GetInt ("MGoal")+goalarray[rand]);
		
		PlayerPrefs.SetInt ("newgame1",1);
		PlayerPrefs.SetInt ("RewardChestActive", 1);
		PlayerPrefs.SetFloat ("AddDmg",   PlayerPrefs.GetFloat ("AddDmg")+   0.5f);
		
		PlayGamesScript.AddScoreToLeaderboard ("YOUR_LEADERBOARD_ID", PlayerPrefs.GetInt ("countpref"));
		PlayerPrefs.SetInt ("countpref", 0);
		
		// water and lifepref are raised to floors of 32 and 4 but never lowered.
		if (PlayerPrefs .GetFloat ("water")<32){
			PlayerPrefs .SetFloat ("water",32);
		}
		
		if (ZPlayerPrefs .GetInt ("lifepref")<4){
			ZPlayerPrefs.SetInt("lifepref",4);
		}
		
		PlayerPrefs.SetInt ("life1pref",100);
		PlayerPrefs.SetInt ("BaseQ",32);
		
		AudioListener.volume=0;
		
		yield return new WaitForSeconds (3);
		
		AsyncOperation async = Application.LoadLevelAsync (PlayerPrefs.GetString ("levelname"));
		while (!async .isDone)
		{
			LoadingProgress = (int)(async.progress *100);
			LoadingText.text = "Loading Progress " + LoadingProgress+ "%";
			LoadingBar.transform.localScale = new Vector3(async.progress ,LoadingBar.transform.localScale.y,LoadingBar.transform.localScale.z);
			
			
			if (LoadingProgress>= 90)
			{
				LoadingText.text = "Loading Completed";
			}
			
			yield return null;
			
		}
	}
	
	void OnTriggerEnter2D (Collider2D coll)
	{
		
		
		
		if (coll.gameObject.tag== "windoor" ) {
			
			
			StartCoroutine (DisplayLoadingScreen (LevelToLoad));
			
			
			coll.gameObject.SetActive (false);
			
			
		}
		
		
		
		
		
	}
	
	public void Gobuttonclick ()
	{
		
		// WaitForSeconds uses scaled time, so with timeScale at 0 the three-second wait would
		// never end.
		Time.timeScale= 1;
		StartCoroutine (DisplayLoadingScreen (LevelToLoad));
		
	}
	

	
	
	
}
