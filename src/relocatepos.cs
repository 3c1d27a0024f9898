using UnityEngine;

/// <summary>
/// Scatters this object at a random height and respawns it ahead of the player.
/// </summary>
public class relocatepos : MonoBehaviour {

    float distance;
    private GameObject player0;
    float dist;
    int dist2;

    Random num;
    float rand, rand2;

    // Use this for initialization
    void Start ()
    {
        rand = Random.Range(-1f, 3f);
        rand2 = Random.Range(-2f, 5f);

        player0 = GameObject.FindGameObjectWithTag("Player");
        // Height ends between -1.5 and 1.5.
        transform.position = new Vector3(transform.position.x + rand2, -1.5f + rand);
    }
	
	// Update is called once per frame
	void Update ()
    {
        dist = player0.gameObject.transform.position.x - transform.position.x;
        dist2 = (int)dist;
        // The result is discarded, so the distance keeps its sign.
        Mathf.Abs(dist2);
        // Fires once the truncated gap reaches 50, so a large step cannot skip it.
        if (dist2 >= 50)
        {
            rand = Random.Range(-1f, 3f);
            rand2 = Random.Range(-2f, 25f);
            // Lands 23 to 50 units ahead: 25 plus a random -2 to 25.
            transform.position = new Vector3(player0.transform.position.x + 25 + rand2, -1.5f + rand);
        }
    }
}
