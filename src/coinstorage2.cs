/*
 * Reveals the win door, win panel and up to three stars when a coin-tagged collider touches this
 * object, judging by the count stored under countpref against the goal stored under MGoal. Start
 * hides the door and panel, and hides the stars only when that stored count is zero.
 */
using UnityEngine;

public class coinstorage2 : MonoBehaviour {
    public GameObject windoor;
    public GameObject winpanel;

    public GameObject star1;
    public GameObject star2;
    public GameObject star3;

    private int countc;

    // Use this for initialization
    void Start () {
        windoor.gameObject.SetActive (false);
        winpanel.gameObject.SetActive (false);

        if (PlayerPrefs.GetInt("countpref") == 0) {
            star1.gameObject.SetActive (false);
            star2.gameObject.SetActive (false);
            star3.gameObject.SetActive (false);
        }
    }
    
    // Update is called once per frame
    void Update () {
	}

    void OnTriggerEnter2D(Collider2D coll) {
        if (coll.gameObject.tag == "coin") {
            countc = PlayerPrefs.GetInt("countpref");
            if (countc >= PlayerPrefs.GetInt("MGoal")){
                windoor.gameObject.SetActive (true);
                winpanel.gameObject.SetActive (true);
            }
            // Star thresholds are a third, two thirds and all of the goal: with MGoal 9, counts of
            // 3, 6 and 9 reach one, two and three stars.
            if (countc >= PlayerPrefs.GetInt("MGoal")/3f){
                star1.gameObject.SetActive (true);
            }
            if (countc >= PlayerPrefs.GetInt("MGoal")/1.5f){
                star2.gameObject.SetActive (true);
            }
            if (countc >= PlayerPrefs.GetInt("MGoal")/1f){
                star3.gameObject.SetActive (true);
            }
        }
    }
}
