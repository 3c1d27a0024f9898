using UnityEngine;

/// <summary>
/// Follows the object tagged "carrier" and turns on the "stopper" each time it jumps.
/// </summary>
public class relocatepos3 : MonoBehaviour {
    const float firstpos = 4.31f;
    float distance;
    private GameObject carrier;
    public Transform ground;
    float dist;
    int dist2;
    GameObject stopper;

    Random num;

    // Use this for initialization
    void Start()
    {
        // Tag lookups find only active objects, so the stopper must be active at start.
        stopper = GameObject.FindGameObjectWithTag("stopper");
        carrier = GameObject.FindGameObjectWithTag("carrier");
    }

    // Update is called once per frame
    void Update()
    {
        dist = carrier.gameObject.transform.position.x - transform.position.x;
        dist2 = (int)dist;
        Mathf.Abs(dist2);
        // A gap of 50 units or more after truncation triggers the jump.
        if (dist2 >= 50)
        {
            stopper.gameObject.SetActive(true);
            // Jumps directly to the carrier's x at a fixed height.
            transform.position = new Vector3(carrier.transform.position.x, firstpos);
        }
    }
}
