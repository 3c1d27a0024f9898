using UnityEngine;

public class GiantStuffRelocator : MonoBehaviour {
	
	
	PlayerDistanceCalculator distance0;
	float rand;



	// Use this for initialization
	void Start () {

		rand = Random.Range (-1.0f, 4.0f);
		distance0 = this.GetComponent<PlayerDistanceCalculator> ();
	}
	
	// Update is called once per frame

	void Update () {

		
	

		
		
		// At a distance of 180, it moves 280 to 580 units past the player's x and keeps its
		// height.
		if (distance0.GetDistance() >= 180) {
			rand= Random.Range(200.0f,500.0f);

			this.transform.position = new Vector3(distance0.GetplayerXpos() + 80 + rand ,this.transform.position.y);
		}



	}
}
