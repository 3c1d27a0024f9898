using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

//class which is responsible for turnning on or off the dynamic camera feature
public class SittingsBotton: MonoBehaviour {

	//the big panel which dispays the options of the game
	public GameObject sittingspanel;

	//the buttom which turn on or off the dyn. cam
	public Image camera;

	//the sprites of the cam
	public Sprite camera1;
	public Sprite camera2;

	//Canvas for the tips for the dyn.cam
	public Image Tutorial;

	//assignes vars with their prefs
	void Start () {

		// Start always resets the dynamic camera to on, overwriting the stored choice, without
		// changing the button sprite.
		PlayerPrefs.SetInt ("dynamicC", 1);
		// The tips image is only shown or hidden on level 1, and a missing Tutorial image is
		// skipped.
		if (PlayerPrefs.GetInt ("level") == 1) {
			//shows the tips only if the tutorial is on
			if (PlayerPrefs.GetInt ("Tutorial") == 1 && Tutorial!=null) {
				Tutorial.gameObject.SetActive (true);
			} else if(Tutorial!=null) {
				Tutorial.gameObject.SetActive (false);
			}else
				return;
		
		}else
			return;

	}

	// Update is called once per frame
	void Update () {
		

	}
	//it is called when the player hits the sittings logo on the pause panel
	public void SittingsOn()
	{
		//if it was off then turns it on and vice versa
		if (sittingspanel.activeSelf == false) {
			sittingspanel.gameObject.SetActive (true);
		} else {
			sittingspanel.gameObject.SetActive (false);
		}
			
	}
	//it is callen when the player clicks the button to turn on/off the dyn. cam
	public void DynamicCamera()
	{
		//if it was already on then it turns it off and vice versa
		if(PlayerPrefs.GetInt("dynamicC") == 0){
			PlayerPrefs.SetInt ("dynamicC", 1);
			camera.GetComponent<Image> ().sprite = camera1;

		}
		else{
			PlayerPrefs.SetInt ("dynamicC", 0);
			camera.GetComponent<Image> ().sprite = camera2;	
		}
		sittingspanel.gameObject.SetActive (false);
	}
}
