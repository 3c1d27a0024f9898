using UnityEngine;

public class Level1Gate : MonoBehaviour {
	int newgame;
	// Use this for initialization
	void Start () {

		// The gate shows only after a loader has set "newgame1" to 1.
		if (PlayerPrefs.GetInt ("newgame1") == 1) {
			this.gameObject.SetActive (true);
				} else {
			this.gameObject.SetActive (false);
		}


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
