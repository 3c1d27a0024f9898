using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerBottomSensor : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
		/// <summary>
		/// Touching a platform with this sensor makes it solid again; the top sensor turns it back
		/// into a trigger.
		/// </summary>
		void OnTriggerEnter2D(Collider2D coll)
		{
		if (coll.gameObject.tag == "Platform")
		{
			if(coll.gameObject.GetComponent<Collider2D>().isActiveAndEnabled)
			{
				coll.gameObject.GetComponent<Collider2D>().isTrigger = false;
			}
		}
		}
}
