/*
 * At start, widens each platform in FlyingGrounds by a random 0 to 0.5 and shifts it diagonally by
 * another random amount. While an object tagged VolcFlyingGroundPack stays in contact, it is
 * pushed 60 to 99 units to the right.
 */
using UnityEngine;

public class FlyingGroundsChanger : MonoBehaviour
{
    public GameObject[] FlyingGrounds;
    private float rand1;
    private float rand2;
    // Use this for initialization
    void Start()
    {
        for (int a = 0; a < FlyingGrounds.Length; a++)
        {
            rand1 = Random.Range(0, 0.5f);
            FlyingGrounds[a].gameObject.transform.localScale = new Vector2(FlyingGrounds[a].transform.localScale.x + rand1, FlyingGrounds[a].transform.localScale.y);
            rand1 = Random.Range(0, 0.5f);
            // A single rand1 feeds both axes, so x and y move by the same amount.
            FlyingGrounds[a].gameObject.transform.position = new Vector2(FlyingGrounds[a].transform.position.x + rand1, FlyingGrounds[a].transform.position.y + rand1);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionStay2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "VolcFlyingGroundPack")
        {
            Debug.Log("collision !");
            rand2 = Random.Range(60, 100);
            // The y offset reuses rand1, the value left by the last pass of the loop in Start, or
            // 0 if FlyingGrounds was empty.
            coll.gameObject.transform.position = new Vector2(coll.transform.position.x + rand2, coll.transform.position.y + rand1);
        }
    }
}
