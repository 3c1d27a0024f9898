using UnityEngine;

//this is the class for the apple that isnt received which is supposed to go to the top of the pyramid when the player collides it
//the code below activates the rising feature for the apple, responsible for that
public class Pyramid2 : MonoBehaviour {

	//the vars below are responsible so the apple goes to top on the right x with the right y which is not predifined so it is calculated everytime the player collides with it
	private float rand1;
	private float rand2;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//if the player overlaps with the apple it detects that as a collide
	void OnTriggerStay2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			//rand1, rand2 are the random steps of the x and y 
			rand1 = Random.Range(-0.02f, 0.02f);
			rand2 = Random.Range(-0.01f, 0.01f);
			//this if clause is the limiter of the feature. the max peak that the apple can go to is the 0.4856 in y
			if(transform.position.y > 0 )
			{
				//if the apple has reached the 0.4856 in y then stop the feature
				if(transform.position.y < 0.4856 )
				{
					//if the apple is just rised then keep doing it until the player collects the apple so it stops
					gameObject.transform.position = new Vector2(transform.position.x + rand1, transform.position.y + rand2);
				}
			}
	
		}
	}
}
