using UnityEngine;

//this class is responsible for the behaviour of the skeleton
public class Skeleton : MonoBehaviour {

	//vars for internal calc.
	private float dist;
	private int dist2;


	//the speed of the skeleton
	private float dirx;

	//the audio of the death od the skeleton
	public AudioSource skeletondeath;

	//reference to the spear of the skeleton
	public GameObject spear;

	//reference to the player
	private GameObject player0;

	private float rand;

	// Use this for initialization
	void Start () {
		// Spawns 130 to 200 units ahead of the player (100 plus 30 to 100), moving left at 2 units
		// per second.
		rand = Random.Range (30f, 100f);
		dirx = -2f;
		//sets the skeleton moving
		gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector3 (dirx, 0, 0);
		player0 = GameObject.FindGameObjectWithTag ("Player");
		//relocates the skeleton
		gameObject.transform.position = new Vector3 (player0.transform.position.x+100+rand, transform.position.y);
	}
	
	// Update is called once per frame
	void Update () {
		//calculates the internal distance between the player and the object
		dist = player0.transform.position.x - transform.position.x;
		// The truncated gap keeps its sign, so the skeleton is only destroyed here once it is 100
		// or more units behind the player, never ahead.
		dist2 = (int)dist;
		Mathf.Abs (dist2);
		//if the player is 100m away from the skeleton then destroys the skeleton
		if (dist2 >= 100)
			GameObject.Destroy (gameObject);
	}
	void OnTriggerEnter2D(Collider2D coll)
	{
		//if the player overlaps the skeleton while the player falls onto it then it will die 
		if (coll.gameObject.tag == "Player")
		{
			// Dies only if the player is at y 0.12 or higher and moving down; the spear is hidden
			// and the body stops.
			if (coll.gameObject.transform.position.y >= 0.12f) {
				if (coll.gameObject.GetComponent<Rigidbody2D> ().velocity.y < 0) {
					//plays the death animation and sound
					skeletondeath.Play();
					gameObject.GetComponent<Animator> ().SetBool ("Skeletonhit", true);
					spear.gameObject.SetActive (false);
					//stops the movement of the skeleton
					gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector3 (0, 0, 0);
				}
			}
		}
	}
	//when the player kills the skeleton destroys the skeleton again
	public void SkeletonKilled()
	{
		GameObject.Destroy (gameObject);
	}
}
