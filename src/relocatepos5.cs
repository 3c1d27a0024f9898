using UnityEngine;

/// <summary>
/// Tracks the ground rather than the player and snaps to the tons x.
/// </summary>
public class relocatepos5 : MonoBehaviour {
    const float firstpos = 4.31f;
    float distance;
    public GameObject tons;
    public Transform ground;
    float dist;
    int dist2;
    GameObject stopper;

    Random num;

    // Use this for initialization
    void Start()
    {
        // Only an active stopper is found here.
        stopper = GameObject.FindGameObjectWithTag("stopper");
    }

    // Update is called once per frame
    void Update()
    {
        dist = ground.transform.position.x - transform.position.x;
        dist2 = (int)dist;
        Mathf.Abs(dist2);
        // A gap of 50 units or more behind the ground triggers the jump.
        if (dist2 >= 50)
        {
            stopper.gameObject.SetActive(true);
            // Takes x from tons and a fixed height.
            transform.position = new Vector3(tons.transform.position.x, firstpos);
        }
    }
}
