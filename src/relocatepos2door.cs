/*
 * Recycles this object ahead of the player: it starts shifted by a random -3 to 20 units, jumps 40
 * to 70 ahead once the player is 50 or more past it, and rerolls nearer while touching a building.
 */
using UnityEngine;

public class relocatepos2door : MonoBehaviour {

    float distance;
    private GameObject player0;
    float dist;
    int dist2;

    Random num;
    float rand;

    void Start()
    {
        rand = Random.Range(-3f, 20f);
        player0 = GameObject.FindGameObjectWithTag("Player");
        transform.position = new Vector3(transform.position.x + rand, transform.position.y);
    }

    void Update()
    {
        dist = player0.transform.position.x - transform.position.x;
        dist2 = (int)dist;
        Mathf.Abs(dist2);
        // Example: player at 300, object at 250 gives 50, so the object moves to between 340 and
        // 370.
        if (dist2 >= 50)
        {
            rand = Random.Range(20f, 50f);
            transform.position = new Vector3(player0.transform.position.x + 20 + rand, transform.position.y);

        }
    }
    /// <summary>
    /// Fires every physics step while overlapping, so it keeps rerolling to spots 19 to 40 ahead as
    /// long as the overlap lasts.
    /// </summary>
    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "building")
        {
            rand = Random.Range(-1f, 20f);
            transform.position = new Vector3(player0.transform.position.x + 20 + rand, transform.position.y);

            Debug.Log("collision");
        }
    }
}
