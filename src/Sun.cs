using UnityEngine;

//this class is responsible for making the bonus of the static camera
public class Sun : MonoBehaviour {
	public GameObject MainCamera;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//if this feature is off then do this which is very important because it wont move vertically which makes him fixed on the camera
		//with +6 and +14
		if (PlayerPrefs.GetInt ("dynamicC")==0) {
			
			transform.position = new Vector2 (MainCamera.transform.position.x + 6, MainCamera.transform.position.y + 14);
		}
		else
			transform.position = new Vector2 (MainCamera.transform.position.x + 6, transform.position.y);
	}
}
