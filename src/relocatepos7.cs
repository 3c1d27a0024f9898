/*
 * Keeps this object ahead of the player: it starts 15 to 40 units right of its placed x, and once
 * the player is 120 or more units past it, jumps to 65 to 95 units ahead.
 */
using UnityEngine;

public class relocatepos7 : MonoBehaviour {

    float distance;
    private GameObject player0;
    float dist;
    int dist2;

    Random num;
    float rand;

    void Start()
    {
        rand = Random.Range(15f, 40f);
        player0 = GameObject.FindGameObjectWithTag("Player");
        transform.position = new Vector3(transform.position.x + rand, transform.position.y);
    }

    void Update()
    {
        dist = player0.gameObject.transform.position.x - transform.position.x;
        dist2 = (int)dist;
        Mathf.Abs(dist2);
        // Example: player at 400, object at 280 gives 120, so it moves to between 465 and 495.
        if (dist2 >= 120)
        {
            rand = Random.Range(50f, 80f);
            transform.position = new Vector3(player0.transform.position.x + 15 + rand, transform.position.y);

        }
    }
}
