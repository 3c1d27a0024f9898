/*
 * Moves the object tagged "trap1" ahead of the player at height -3.14 whenever the player is 50 or
 * more units past it.
 */
using UnityEngine;

public class relocate6 : MonoBehaviour {

    float distance;
    private GameObject player0;
    float dist;
    int dist2;

    Random num;
    float rand;
    private GameObject trap1;

    // Use this for initialization
    void Start()
    {
        player0 = GameObject.FindGameObjectWithTag("Player");

        trap1 = GameObject.FindGameObjectWithTag("trap1");


    }

    // Update is called once per frame
    void Update()
    {
        rand = Random.Range(-1f, 4f);

        dist = player0.transform.position.x - trap1.transform.position.x;
        dist2 = (int)dist;
        Mathf.Abs(dist2);
        // The int cast truncates, so a gap of 49.9 gives 49 and does not fire.
        if (dist2 >= 50)
        {

            // The offset is 25 plus rand in -1 to 4, so a player at x 200 sends the trap to
            // between 224 and 229.
            trap1.transform.position = new Vector3(player0.transform.position.x +25+ rand, -3.14f);
        }


    }
}
