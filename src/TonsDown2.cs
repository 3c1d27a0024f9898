using UnityEngine;

//this is the second part of the wifghty spike trap, it is responsible for make the spikes move down
public class TonsDown2 : MonoBehaviour {
	//the actual movable tons
	public GameObject TonsWight;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//if the player overlaps it then starts the movement
	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag == "Player")
		{
			// Gravity scale 4 drops the spikes while the player is inside. On exit gravity goes
			// back to 0 and the speed already gained is dropped, so they stop.
			TonsWight.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 4;
		}
	}
	//when the player goes away then it will stop again 
	void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			TonsWight.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
			TonsWight.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);


		}
	}


}
