/*
 * Switches groups of obstacles, crossbows and monsters on or off each time this object's trigger
 * meets a "coin", based on how far "countpref" has come toward "MGoal" in PlayerPrefs. Each group
 * is forced active inside its bands of that ratio; outside them, only members 40 or 60 units or
 * more away in x are deactivated, so nearby ones stay as they are. At two exact counts it also
 * spawns monsters on level "a2".
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	public GameObject[] EarlyGameObjects;
	public GameObject[] LateGameObjects;
	public GameObject[] EarlyCrossBows;
	public GameObject[] LateCrossBows;
	public GameObject[] LateGameMonsters;

	public GameObject Monster;

	float rand1;

	int dist2;
	float dist;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	void OnTriggerEnter2D(Collider2D coll){
		
		
		if (coll.gameObject.tag == "coin") { 
		

			// e.g. MGoal 300: early objects are on for counts 1 to 99 and 151 to 199, since 300/3f
			// is 100 and 300/1.5f is 200.
			if ((PlayerPrefs.GetInt("countpref") > 0 && PlayerPrefs.GetInt("countpref") < PlayerPrefs.GetInt("MGoal") / 3f)||(PlayerPrefs.GetInt("countpref") > PlayerPrefs.GetInt("MGoal") / 2f && PlayerPrefs.GetInt("countpref") < PlayerPrefs.GetInt("MGoal")/1.5f)) {
				for (int i = 0; i < EarlyGameObjects.Length; i++) {
					
					EarlyGameObjects [i].gameObject.SetActive (true);
				}
			} else {

				for (int i = 0; i < EarlyGameObjects.Length; i++) {
					dist= this.transform.position.x - EarlyGameObjects[i].transform.position.x;
					dist2= (int)dist;
					// Cast to int truncates toward zero, so a gap of 39.9 counts as 39 and the
					// object is kept.
					if (Mathf.Abs (dist2) >= 40) {
						
						EarlyGameObjects [i].gameObject.SetActive (false);
					
					
					}
				}
			}
			
			
			// Same bands for LateCrossBows below; with MGoal 300 this is 76 to 99 and 151 to 199.
			if ((PlayerPrefs.GetInt("countpref") > PlayerPrefs.GetInt("MGoal") / 4f && PlayerPrefs.GetInt("countpref") < PlayerPrefs.GetInt("MGoal") / 3f)||(PlayerPrefs.GetInt("countpref") > PlayerPrefs.GetInt("MGoal") / 2f && PlayerPrefs.GetInt("countpref") < PlayerPrefs.GetInt("MGoal")/1.5f)) {
				for (int i = 0; i < LateGameObjects.Length; i++) {
					
					LateGameObjects [i].gameObject.SetActive (true);
				}
			} else {

				for (int i = 0; i < LateGameObjects.Length; i++) {
					dist= this.transform.position.x - LateGameObjects[i].transform.position.x;
					dist2= (int)dist;
					if (Mathf.Abs (dist2) >= 60.0f) {
						
						
						
						LateGameObjects [i].gameObject.SetActive (false);
						
						
					}
					
				}
			}


			// Only the middle band; with MGoal 300 that is 151 to 199.
			if ((PlayerPrefs.GetInt("countpref") > PlayerPrefs.GetInt("MGoal") / 2f && PlayerPrefs.GetInt("countpref") < PlayerPrefs.GetInt("MGoal")/1.5f)) {
				for (int i = 0; i < LateGameMonsters.Length; i++) {
					
					LateGameMonsters [i].gameObject.SetActive (true);
				}
			} else {

				for (int i = 0; i < LateGameMonsters.Length; i++) {
					dist= this.transform.position.x - LateGameMonsters[i].transform.position.x;
					dist2= (int)dist;
					if (Mathf.Abs (dist2) >= 60.0f) {
						
						LateGameMonsters [i].gameObject.SetActive (false);
						
					}
				}
			}



			// Lower band starts at a fifth; with MGoal 300, 61 to 99.
			if ((PlayerPrefs.GetInt("countpref") > PlayerPrefs.GetInt("MGoal") / 5f && PlayerPrefs.GetInt("countpref") < PlayerPrefs.GetInt("MGoal") / 3f)||(PlayerPrefs.GetInt("countpref") > PlayerPrefs.GetInt("MGoal") / 2f && PlayerPrefs.GetInt("countpref") < PlayerPrefs.GetInt("MGoal")/1.5f)) {
				for (int i = 0; i < EarlyCrossBows.Length; i++) {
					
					EarlyCrossBows [i].gameObject.SetActive (true);
				}
			} else {
				
				for (int i = 0; i < EarlyCrossBows.Length; i++) {
					dist= this.transform.position.x - EarlyCrossBows[i].transform.position.x;
					dist2= (int)dist;
					if (Mathf.Abs (dist2) >= 40) {
						
						EarlyCrossBows [i].gameObject.SetActive (false);
						
						
					}
				}
			}
			
			
			if ((PlayerPrefs.GetInt("countpref") > PlayerPrefs.GetInt("MGoal") / 4f && PlayerPrefs.GetInt("countpref") < PlayerPrefs.GetInt("MGoal") / 3f)||(PlayerPrefs.GetInt("countpref") > PlayerPrefs.GetInt("MGoal") / 2f && PlayerPrefs.GetInt("countpref") < PlayerPrefs.GetInt("MGoal")/1.5f)) {
				for (int i = 0; i < LateCrossBows.Length; i++) {
					
					LateCrossBows [i].gameObject.SetActive (true);
				}
			} else {
				
				for (int i = 0; i < LateCrossBows.Length; i++) {
					dist= this.transform.position.x - LateCrossBows[i].transform.position.x;
					dist2= (int)dist;
					if (Mathf.Abs (dist2) >= 40) {
						
						LateCrossBows [i].gameObject.SetActive (false);
						
						
					}
				}
			}



			// Exact matches on the rounded-up half and two-thirds of the goal, e.g. MGoal 301
			// gives 151 and 201.
			if (PlayerPrefs.GetInt("countpref")==Mathf.CeilToInt(PlayerPrefs.GetInt("MGoal")/2f) || PlayerPrefs.GetInt("countpref")==Mathf.CeilToInt(PlayerPrefs.GetInt("MGoal")/1.5f)) {
				monsterinstantiation();
			}
			
			
		}
		

			
			

			
	}



	void monsterinstantiation(){

		if (PlayerPrefs.GetString ("levelname") == "a2") {



			// Two monsters each, spaced 100 to 399 units ahead, since the int overload of
			// Random.Range excludes 400; y comes from the prefab and each drifts left at 2 units
			// per second.
			for (int i=0;i<2;i++)
			{rand1= Random.Range (100, 400);
			
			GameObject Monster1 = Instantiate (Monster);
			Monster1.gameObject.transform.position = new Vector3 (this.gameObject.transform.position.x+rand1,Monster.gameObject.transform.position.y);
			
			Monster1.gameObject.GetComponent <Rigidbody2D>().velocity= new Vector2 (-2.0f,0.0f);
			}

		}


	}



}
