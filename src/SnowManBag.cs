using UnityEngine;
using UnityEngine.SceneManagement;

//this is the class for the snowman which is supposed to give you water randomly
public class SnowManBag : MonoBehaviour {

	//the horse with a bag animation which shows on the top of the snowman from the start
	public GameObject horsebag1;

	//var for internal calc.
	private float distance;
	//reference of the ground(just in case)
	public Transform ground;
	//reference to the player
	private GameObject player0;
	//vars for internal calc.
	private float dist;
	private int dist2;
	private Random num;
	private float rand;
	
		//object of the added water which appears over the snowman
	public GameObject food1;
	//random value to be added when the player gets the buff
	private float rand2;
	// Use this for initialization
	void Start () {
		//prefinies the value for the buff effect added
		PlayerPrefs.SetInt ("gotit", 0);
		//this way it will get random on startup
		rand = Random.Range (10f, 40f);
		//by default it is 0 which means that the player hasnt collected the buff
		PlayerPrefs.SetInt ("gotit", 0);
		//assigns the variable "Player0"
		player0 = GameObject.FindGameObjectWithTag ("Player");
		//just to make it appear in a rand place with a min dist of 10m
		transform.position = new Vector3 (transform.position.x + rand, transform.position.y);
	}
	
	// Update is called once per frame
	void Update () {

		//calculates the internal distance between the player and the object
		dist = player0.transform.position.x - transform.position.x;
		// The gap keeps its sign, so relocation happens only once the player is 150 or more units
		// past it. It then goes 85 to 145 units ahead of the player (35 plus 50 to 110).
		dist2 = (int)dist;
		Mathf.Abs (dist2);
		//if the player is 150m away from this then relocates him
		if (dist2 >= 150) {
			//the speicel relocate that we have made
			rand = Random.Range (50f, 110f);
			transform.position = new Vector3 (player0.transform.position.x + 35 + rand, transform.position.y);
			//the water can be collected again
			PlayerPrefs.SetInt ("gotit", 0);
			//the horse is not visible
			horsebag1.gameObject.SetActive (false);
		}
	}
	//if a player overlaps this object it will activate the buff if the player hasnt collected it already
	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player") {
			// The horse shows on every entry. Water, 4 to 12 units, is added only once until the
			// next relocation clears "gotit".
			horsebag1.gameObject.SetActive (true);

			if (PlayerPrefs.GetInt ("gotit") == 0) {
				//for the added water
				rand2 = Random.Range (4f, 12f);
				PlayerPrefs.SetFloat ("water", PlayerPrefs.GetFloat ("water") + rand2);
				player0.GetComponent<Player> ().waterTextColor ();
				food1.gameObject.SetActive (true);
				//changes this var so it is to make the player has already gotten it
				PlayerPrefs.SetInt ("gotit", 1);
			}

		}

	}
}
