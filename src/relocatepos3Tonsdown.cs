/*
 * Recycles this object and the TonsWeight object ahead of the player: once the player is 50 or
 * more units past this object, it jumps 20 to 70 units ahead at height 4.31.
 */
using UnityEngine;

public class relocatepos3Tonsdown : MonoBehaviour {
    const float firstpos = 4.31f;
    float distance;
    private GameObject player0;
    float dist;
    int dist2;
    float rand;
    public GameObject TonsWeight;

    // Use this for initialization
    void Start()
    {
        player0 = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        dist = player0.gameObject.transform.position.x - transform.position.x;
        dist2 = (int)dist;
        Mathf.Abs(dist2);
        if (dist2 >= 50)
        {
            rand = Random.Range(20f, 70f);
            transform.position = new Vector3(player0.transform.position.x + rand, firstpos);
            // TonsWeight follows 0.2 right and 9.2 above, so a new spot of (260, 4.31) puts it at
            // (260.2, 13.51).
            TonsWeight.gameObject.transform.position = new Vector3(gameObject.transform.position.x + 0.2f, gameObject.transform.position.y + 9.2f);
        }
    }
}
