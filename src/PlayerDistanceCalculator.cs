using UnityEngine;

//this class is being called by every object of the game, it calcultes the distance between every object and the player
public class PlayerDistanceCalculator : MonoBehaviour {

	private float distance;
	// Use this for initialization

	//the player
	private GameObject player0;

	//vars for internal calc.
	private float dist;
	private int dist2;
	private Random num;
	private float rand;
	void Start () {
		// Start shifts the object once by -1 to 4 units on x; y is kept and z becomes 0.
		rand = Random.Range (-1f, 4f);
		player0 = GameObject.FindGameObjectWithTag ("Player");
		transform.position = new Vector3 (transform.position.x + rand ,transform.position.y);


	}
	
	// Update is called once per frame
	void Update () {
		
	}

	//this is responsible to calculate the dist between 2 objects
	public int GetDistance()
	{
		//calc. the dist between the player and the object who calls
		player0 = GameObject.FindGameObjectWithTag ("Player");
		dist = player0.transform.position.x - transform.position.x;
		// The cast truncates toward zero and the returned value keeps its sign, e.g. -2.9 gives -2
		// and 2.9 gives 2.
		dist2 = (int)dist;
		Mathf.Abs (dist2);
		return dist2;
	}
	public float GetplayerXpos()
	{
		// Uses the player found in Start or by the last GetDistance call.
		return player0.transform.position.x;
	}
}
