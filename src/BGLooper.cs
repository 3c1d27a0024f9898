/*
 * Logs the name of every 2D collider that enters this object's trigger.
 */
using UnityEngine;

public class BGLooper : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D collider){
		
		Debug.Log ("Triggered : " + collider.name);
	}
}
