/*
 * On touching the player, this enemy starts its active animation and subtracts 12 to 17 random
 * damage from the "life1pref" pref, reduced by shield level. It then has the Player refresh its
 * life text. DestroyTiny removes the object outright. UndergroundDestroy removes it only below y =
 * -12.
 */
using UnityEngine;

public class MaokaiTiny : MonoBehaviour {
    public GameObject player0;
    private float damage;
	// Use this for initialization
	void Start () {
        // The Player component used after a hit is read from this object.
        player0 = GameObject.FindGameObjectWithTag("Player");
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void DestroyTiny()
    {
        Destroy(gameObject);
    }

    public void UndergroundDestroy()
    {
        if (gameObject.transform.position.y < -12)
        {
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.tag == "Player")
        {
            damage = Random.Range(12f, 17f);
            GetComponent<Animator>().SetBool("Tinyactive", true);
            // Shield 1 divides damage by 1.5 and shield 2 by 2; any other value leaves it full.
            // For example, 15 becomes 10 with shield 1, or 7.5 with shield 2.
            if (PlayerPrefs.GetInt("shield") == 1)
            {
                damage = damage / 1.5f;
            }
            else if (PlayerPrefs.GetInt("shield") == 2)
            {
                damage = damage / 2f;
            }
            // The cast truncates, so 7.5 costs 7 life.
            PlayerPrefs.SetInt("life1pref", PlayerPrefs.GetInt("life1pref") - (int)damage);
            player0.GetComponent<Player>().SetCurrentLifeText();
        }
    }
}
