/*
 * Shows a loading overlay and loads the scene named under the "levelname" PlayerPrefs key when
 * LoadScreenbotton runs. DisplayLoadingScreen shows the overlay, waits two seconds, then polls the
 * async load once per frame, scaling the bar's x by progress (0 to 1) and printing it as a
 * percentage.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ContinueLoading : MonoBehaviour {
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
		// LoadingProgress is still 0 on a first run, so the bar starts at zero width.
		LoadingBar.transform.localScale = new Vector3(LoadingProgress, LoadingBar.transform.localScale.y,LoadingBar.transform.localScale.z);
		LoadingText.text = "Loading Progress " + LoadingProgress+ "%";

		PlayerPrefs.SetInt("resetQ",0);
		yield return new WaitForSeconds (2);
	
		AsyncOperation async = Application.LoadLevelAsync (Level);
		while (!async .isDone)
		{
			LoadingProgress = (int)(async.progress *100);
			LoadingText.text = "Loading Progress " + LoadingProgress+ "%";
			LoadingBar.transform.localScale = new Vector3(async.progress ,LoadingBar.transform.localScale.y,LoadingBar.transform.localScale.z);
			if (LoadingProgress>= 90)
			{
				LoadingText.text = "Loading Progress Complete";
				
			}


			
			yield return null;
			
		}
		
		
		
		
		// Time.timeScale is global, so the freeze is not tied to one scene.
		Time.timeScale = 0;
	}




	public void LoadScreenbotton ()
	{
		
		PlayerPrefs.SetInt ("Tutorial",0);
		StartCoroutine (DisplayLoadingScreen (PlayerPrefs.GetString( "levelname")));
		
	}
	
	






}
