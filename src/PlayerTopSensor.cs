using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerTopSensor : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Platform")
		{
			if(coll.gameObject.GetComponent<Collider2D>().isActiveAndEnabled)
			{
				// Touching a platform with this sensor makes it a trigger so the player passes
				// through; the bottom sensor makes it solid again.
				coll.gameObject.GetComponent<Collider2D>().isTrigger = true;
			}
		}
	}
}
