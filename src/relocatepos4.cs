/*
 * Keeps this object level with the object tagged "carrier": once the carrier is 50 or more units
 * ahead, this object jumps to the carrier's x at the height it started with.
 */
using UnityEngine;

public class relocatepos4 : MonoBehaviour {
    
    float distance;
    private GameObject carrier;
    public Transform ground;
    float dist;
    int dist2;
    GameObject stopper;
    float firstpos;

    Random num;

    // Use this for initialization
    void Start()
    {
        // Captured once, so every jump restores the starting height.
        firstpos = transform.position.y;
        carrier = GameObject.FindGameObjectWithTag("carrier");
    }

    // Update is called once per frame
    void Update()
    {
        dist = carrier.transform.position.x - transform.position.x;
        dist2 = (int)dist;
        Mathf.Abs(dist2);
        // Example: carrier at 300, object at 250 gives 50, so the object moves to x 300.
        if (dist2 >= 50)
        {
            gameObject.SetActive(true);
            transform.position = new Vector3(carrier.transform.position.x, firstpos);
        }
    }
}
