using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ShieldCheckOut : MonoBehaviour {

	public Image ShieldImage;

	//The images of the shield in the Shop
	public Sprite bronze;
	public Sprite iron;

	// Use this for initialization
	void Start () {
		ShieldCheck();
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Shield 0 hides the image, 1 shows bronze and 2 shows iron. Any other nonzero value shows the
	/// image with whatever sprite it already had.
	/// </summary>
	public void ShieldCheck(){
		//changes the sprite and the display of the shield in gameplay depending on the equipment of the player
		if (PlayerPrefs.GetInt ("shield") == 0) {
			ShieldImage.gameObject.SetActive (false);
		} else {
			if (!ShieldImage.gameObject.activeSelf)
				ShieldImage.gameObject.SetActive (true);
			if (PlayerPrefs.GetInt ("shield") == 1)
				ShieldImage.gameObject.GetComponent<Image> ().sprite = bronze;
			if (PlayerPrefs.GetInt ("shield") == 2)
				ShieldImage.gameObject.GetComponent<Image> ().sprite = iron;
		}
	}
}
