using UnityEngine;

//this class is responsible for the rockslide trap. by detecting the player, it relocates the stones beneath farther back 
public class Pyramid : MonoBehaviour {

	//the stones of the rockslide
	public GameObject[] stones;

	//var for internal calc.
	private float rand;
	private float rand2;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		//for loop which checks if the stones have fallen under the -7 line(which is underground) and relocates them
		for(int i = 0; i<stones.Length; i++)
		{
			// Stones below y = -7 go back 10 units above the trap at a random x offset from -10 to
			// 10. Their velocity is cleared so they stay there until the next drop.
			if(stones[i].transform.position.y<-7)
			{
				//uses vars because of: the stones spawn position needs to be random
				rand = Random.Range (-5f, -7f);
				rand2 = Random.Range (-10f, 10f);
				stones [i].transform.position = new Vector2 (transform.position.x + rand2, transform.position.y + 10);
				//calms the stones normally after they are relocated
				stones [i].GetComponent<Rigidbody2D> ().velocity = new Vector2 (0,0f);
			}
		}
	}
	/// <summary>
	/// Every physics step while the player stays inside, all stones get the same downward speed of
	/// 5 to 7 units per second.
	/// </summary>
	void OnTriggerStay2D(Collider2D coll)
	{
		//while the player overlaps the trap, the stones are made to fall
		if (coll.gameObject.tag == "Player")
		{

			rand = Random.Range (-5f, -7f);

		
			//makes the stones of the rockslide to fall
			for(int i = 0; i<stones.Length; i++)
			{
				stones [i].GetComponent<Rigidbody2D> ().velocity = new Vector2 (0,rand);
			}
		}
	}
}
