/*
 * Moves a platform back and forth between the origin and destination transforms at speed units per
 * second, and carries the player by parenting them to the platform while they touch it.
 */
using UnityEngine;

public class movingplatform : MonoBehaviour {

    public Transform origin;
    public Transform destination;
    public float speed = 7;



    private Transform mytransform;

    private bool switching;
    private bool switching2;
    // Use this for initialization
    void Start ()
    {
        mytransform = transform;
	}

	void Update ()
    {
        // Travel starts only once the platform sits on origin or destination; MoveTowards lands
        // exactly on its target, so these checks flip direction.
        if(mytransform.position == origin.position)
        {
            switching = true;
            switching2 = false;
        }
        if (switching)
        {
            mytransform.position = Vector3.MoveTowards(mytransform.position, destination.position, speed * Time.deltaTime);
        }

        if (mytransform.position == destination.position)
        {
            switching = false;
            switching2 = true;
        }

        if (switching2)
        {
            mytransform.position = Vector3.MoveTowards(mytransform.position, origin.position, speed * Time.deltaTime);
        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            col.transform.parent = transform;
        }
   
    }
    void OnCollisionExit2D(Collision2D col)
    {
        // Clears the parent of any object that stops touching, not only the player.
        col.transform.parent = null;
    }
}
