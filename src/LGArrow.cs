/*
 * A spinning arrow picks the next map. Start shows the previous map's sprite and the three level
 * numbers around the current one. ArrowSpeedButton gives the arrow a random spin speed, reveals
 * the play button and uses up one of two rerolls. Update turns the arrow and slows it every frame.
 * Whichever named trigger the arrow enters sets the "levelname" pref and shows that map's sprite
 * in nextmap.
 */
using UnityEngine;
using UnityEngine.UI;
public class LGArrow : MonoBehaviour
{
    private float speed;

    public GameObject PlayButton;
    public GameObject RerollButton;
    public Image prevmap;
    public Image nextmap;
    public Sprite[] maps;
    public Text[] levelstages;
    /// <summary>
    /// Two presses are allowed; the second one hides the reroll button.
    /// </summary>
    private int reroll = 2;

    // Use this for initialization
    void Start()
    {
        nextmap.gameObject.SetActive(false);
        // The codes a1 to a4 select maps[0] to maps[3]. Any other value leaves prevmap's sprite
        // unchanged. This reads "mapname", while the trigger below writes "levelname".
        if (PlayerPrefs.GetString("mapname") == "a1")
        {
            prevmap.sprite = maps[0];
        }
        else if (PlayerPrefs.GetString("mapname") == "a2")
        {
            prevmap.sprite = maps[1];
        }
        else if (PlayerPrefs.GetString("mapname") == "a3")
        {
            prevmap.sprite = maps[2];
        }
        else if (PlayerPrefs.GetString("mapname") == "a4")
        {
            prevmap.sprite = maps[3];
        }
        // For example, level 5 shows 4, 5 and 6.
        levelstages[0].text = (PlayerPrefs.GetInt("level") - 1).ToString();
        levelstages[1].text = PlayerPrefs.GetInt("level").ToString();
        levelstages[2].text = (PlayerPrefs.GetInt("level") + 1).ToString();

    }

    // Update is called once per frame
    void Update()
    {
        ArrowSpeeder();

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
            // nextmap is shown on any trigger entry. A collider with none of the four names leaves
            // its sprite as it was.
            nextmap.gameObject.SetActive(true);
        if (coll.gameObject.name == "Jungle")
        {
            PlayerPrefs.SetString("levelname", "a1");
            nextmap.sprite = maps[0];
        }
        if (coll.gameObject.name == "Desert")
        {
            PlayerPrefs.SetString("levelname", "a2");
            nextmap.sprite = maps[1];
        }
        if (coll.gameObject.name == "Snow")
        {
            PlayerPrefs.SetString("levelname", "a3");
            nextmap.sprite = maps[2];
        }
        if (coll.gameObject.name == "Volcano")
        {
            PlayerPrefs.SetString("levelname", "a4");
            nextmap.sprite = maps[3];
        }  
    }

    public void ArrowSpeedButton()
    {
        // The integer overload returns 10 to 14 degrees per frame.
        speed = Random.Range(10, 15);
        PlayButton.gameObject.SetActive(true);
        reroll--;
        if (reroll <= 0)
        {
            RerollButton.gameObject.SetActive(false);
        }
    }

    private void ArrowSpeeder()
    {

        if (speed > 0)
        {
            GetComponent<Rigidbody2D>().transform.Rotate(0, 0, -speed);
            // The speed decays by 0.05 per frame. Starting from 12, the arrow turns clockwise for
            // about 240 frames before stopping.
            speed -= 0.05f;
        }
    }
}
