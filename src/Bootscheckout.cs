/*
 * Shows the boots image with a sprite chosen by the saved "boots" value, or hides the image when
 * that value is 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class Bootscheckout : MonoBehaviour {

	public Sprite fancy;
	public Sprite dragon;
	public Sprite angel;
	public Sprite empty;
	public Image BootsImage;
	// Use this for initialization
	void Start () {
		BootsCheck ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void BootsCheck(){
		// Values 1, 2 and 3 pick fancy, dragon and angel. Any other nonzero value shows the image
		// with whatever sprite it already has.
		if (PlayerPrefs.GetInt ("boots") != 0) {
			BootsImage.gameObject.SetActive (true);
			if (PlayerPrefs.GetInt ("boots") == 1) {
				BootsImage.gameObject.GetComponent<Image> ().sprite = fancy;
			} else if (PlayerPrefs.GetInt ("boots") == 2) {
				BootsImage.gameObject.GetComponent<Image> ().sprite = dragon;
			} else if (PlayerPrefs.GetInt ("boots") == 3) {
				BootsImage.gameObject.GetComponent<Image> ().sprite = angel;
			} 
		}
		else {
			BootsImage.gameObject.SetActive (false);
		}
	}
}
