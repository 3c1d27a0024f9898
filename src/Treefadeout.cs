using UnityEngine;

public class Treefadeout : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//this is a simple trigger(overlap) that make the sprite of the object less visible when the player stands on it 
	//this code is for the back of the trees
	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			// White at 70% alpha on entry and opaque white on exit, overwriting any tint the
			// sprite had.
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f, 0.7f);
		}
	}
	//when the player leaves it becomes normal
	void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f, 1f);
		}
	}
}
