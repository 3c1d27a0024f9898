using UnityEngine;

//this class is responsible for activating the spikes which is the trap "Mighty Tons"
//it checks if the player is collided with the spike by doing something then the spike starts moving down
public class TonsDetector : MonoBehaviour {

	//a hole for the spike to get down
	private GameObject stopper;
	// Use this for initialization
	void Start () {
		//find the object with "stopper" tag
		stopper = GameObject.FindGameObjectWithTag ("stopper");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//when the player collides with the spike
	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag == "Player")
		{
			//it is hid
			stopper.gameObject.SetActive (false);
			// Only the one object returned by the tag lookup is used. Each entry hides it and
			// moves it up another 10 units.
			stopper.gameObject.transform.position = new Vector3 (stopper.transform.position.x, stopper.transform.position.y + 10,stopper.transform.position.z);
		}
	}
}
