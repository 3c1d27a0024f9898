/*
 * Keeps this object at a fixed horizontal offset from the Player-tagged object, leaving its
 * vertical and depth position unchanged.
 */
using UnityEngine;

public class BackGroundMovement2 : MonoBehaviour {

	Transform player;
	float offsetx;

	// Use this for initialization
	void Start () {
		GameObject gameObjectWithtag = GameObject.FindGameObjectWithTag ("Player");
		if (gameObjectWithtag == null) {
			Debug.LogError ("couldn't find an object with tag 'player' ! ");
			return;
		} else {
			player = gameObjectWithtag.transform;

		}
		// The offset comes from the positions at Start; with no player found, Update does nothing.
		offsetx = transform.position.x - player.position.x;
	}

	
	// Update is called once per frame
	void Update () {
		if(player != null){
			Vector3 temp = transform.position;
			temp.x = player.position.x + offsetx ;
			transform.position = temp;
		}
	}
}
