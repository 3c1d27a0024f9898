/*
 * Moves a large object far ahead once PlayerDistanceCalculator reports a gap of 350 or more,
 * spawning a copy of chest1 near it on each move if one is set.
 */
using UnityEngine;

public class GiantStuffRelocator2 : MonoBehaviour {
	
	
	PlayerDistanceCalculator distance0;
	float rand1;
	float rand2;
	float rand;

	public GameObject chest1;

	// Use this for initialization
	void Start () {

		rand = Random.Range (-1.0f, 4.0f);
		distance0 = this.GetComponent<PlayerDistanceCalculator> ();
	}
	
	// Update is called once per frame

	void Update () {

		
	

		
		
		if (distance0.GetDistance() >= 350) {
			rand= Random.Range(160.0f,250.0f);
			rand1= Random.Range(-4.0f,4.0f);
			rand2= Random.Range(2.0f,3.0f);
			// New x is 310 to 400 units past the player's x; y stays.
			this.transform.position = new Vector3(distance0.GetplayerXpos() + 150 + rand ,this.transform.position.y);

			if (chest1 != null)
			{
				GameObject chest = Instantiate (chest1);
				chest.gameObject.transform.position = new Vector2 (this.transform.position.x + rand1 , this.transform.position.y+ rand2);
				
				
			}

		}


	}
}
