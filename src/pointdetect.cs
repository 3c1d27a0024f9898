/*
 * When the player enters this trigger, moves the object tagged "wall" to 8 units left of it,
 * keeping the wall's height.
 */
using UnityEngine;

public class pointdetect : MonoBehaviour {
    private GameObject wall;
    private Transform mytransform;

    private Vector3 wallpos;


	// Use this for initialization
	void Start ()
    {
        wall = GameObject.FindGameObjectWithTag("wall");
        mytransform = transform;
        wallpos = wall.transform.position;
	}

	void Update ()
    {

	}
    private void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.tag == "Player")
        {
            wallpos = new Vector3(mytransform.position.x -8, wallpos.y);
        }
        // Example: a trigger at x 100 puts the wall at x 92.
        wall.transform.position = wallpos;

    }
}
