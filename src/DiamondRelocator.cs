/*
 * Places a diamond at a random spot near its start and moves it ahead of the player once the
 * player is 50 units past.
 */
using UnityEngine;

public class DiamondRelocator : MonoBehaviour {

	private float distance;


	public Transform ground;

	GameObject player0;
	float dist;
	int dist2;
	Random num;
	float rand;
	float rand2;





	// Use this for initialization
	void Start () {

		rand = Random.Range (-1.0f, 3.0f);
		rand2 = Random.Range (-2.0f, 5.0f);


		player0 = GameObject.FindGameObjectWithTag("Player");
		// y lands in [-2.5, 1.5]; x shifts by [-2, 5].
		this.transform.position= new Vector3(this.transform.position.x+ rand2,-1.5f + rand);


	}
	
	// Update is called once per frame

	void Update () {

		



		

		
		dist= player0.transform.position.x - transform.position.x;
		dist2= (int)dist;
		Mathf.Abs(dist2);
		
		if (dist2>= 50) {
			rand= Random.Range(-1.0f,3.0f);
			rand2= Random.Range (-2.0f, 25.0f);
			// New x is 88 to 115 units ahead of the player.
			this.transform.position = new Vector3(player0.transform.position.x+ 90 + rand2 ,-1.5f +rand);
		}




	}
}
