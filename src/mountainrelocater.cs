using UnityEngine;

/// <summary>
/// Moves scenery ahead of the player once it falls far enough behind.
/// </summary>
public class mountainrelocater : MonoBehaviour {

    float distance;
    private GameObject player0;
    float dist;
    int dist2;

    Random num;
    float rand;

	// Use this for initialization
	void Start ()
    {
        player0 = GameObject.FindGameObjectWithTag("Player");

        transform.position = new Vector3(transform.position.x, transform.position.y);
	}
	
	// Update is called once per frame
	void Update ()
    {
       dist = player0.transform.position.x - transform.position.x;
        dist2 = (int)dist;
        // The result is discarded, so the distance keeps its sign.
        Mathf.Abs(dist2);
        // Fires once the truncated distance reaches 400, even when a frame covers several units.
        if (dist2 >= 400) {
            rand = Random.Range(150f, 250f);
            // Lands 200 to 300 units ahead: 50 plus a random 150 to 250.
            transform.position = new Vector3(player0.transform.position.x + 50 + rand, transform.position.y);
        }

    }
}
