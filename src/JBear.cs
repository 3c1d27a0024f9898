using UnityEngine;

public class JBear : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Sets a leftward speed of 3 once; physics keeps it from then on.
		this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2 (-3.0f, 0.0f);
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
