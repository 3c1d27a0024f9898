/*
 * Keeps the object tagged "trap1", not this one, ahead of the player, jumping it forward at height
 * -4.1 once the player is 50 or more units past it.
 */
using UnityEngine;

public class relocate5 : MonoBehaviour {

    float distance;
    private GameObject player0;
    public Transform ground;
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
        // Example: player at 200, trap at 150 gives 50, so the trap lands between x 224 and 229.
        if (dist2 >= 50)
        {

            trap1.transform.position = new Vector3(player0.transform.position.x +25+ rand, -4.1f);
        }


    }
}
