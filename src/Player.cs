using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player: moves while a move button is held, counts the pickups it touches and shows the
/// counts on the HUD. It must be the first behaviour on its object, so the scripts beside it read
/// the new counts on the same contact.
/// </summary>
public class Player : MonoBehaviour
{
    // Held true by OnMouseDownLeft and OnMouseDownRight while their button is pressed.
    public bool Leftclicked;
    public bool Rightclicked;
    public float speed = 8;
    public Text CountText;
    public Text Count2Text;
    public Text WaterText;
    public Text LifeText;

    // Use this for initialization
    void Start()
    {
        SetCountText();
        SetCount2Text();
        SetWaterText();
        SetCurrentLifeText();
    }

    // Update is called once per frame
    void Update()
    {
        Rigidbody2D body = GetComponent<Rigidbody2D>();
        if (Rightclicked)
        {
            body.velocity = new Vector2(speed, body.velocity.y);
        }
        else if (Leftclicked)
        {
            body.velocity = new Vector2(-speed, body.velocity.y);
        }
        else
        {
            body.velocity = new Vector2(0, body.velocity.y);
        }
        // Time played; CreditScreen shows its reward chest once this reaches 1600.
        ZPlayerPrefs.SetFloat("timespent", ZPlayerPrefs.GetFloat("timespent") + Time.deltaTime);
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "coin")
        {
            PlayerPrefs.SetInt("countpref", PlayerPrefs.GetInt("countpref") + 1);
            SetCountText();
        }
        else if (coll.gameObject.tag == "diamond")
        {
            ZPlayerPrefs.SetInt("count2pref", ZPlayerPrefs.GetInt("count2pref") + 1);
            SetCount2Text();
        }
        else if (coll.gameObject.tag == "supplies")
        {
            PlayerPrefs.SetFloat("water", PlayerPrefs.GetFloat("water") + 1);
            SetWaterText();
        }
    }

    public void SetCountText()
    {
        CountText.text = PlayerPrefs.GetInt("countpref").ToString();
    }

    public void SetCount2Text()
    {
        Count2Text.text = ZPlayerPrefs.GetInt("count2pref").ToString();
    }

    public void SetWaterText()
    {
        WaterText.text = ((int)PlayerPrefs.GetFloat("water")).ToString();
    }

    public void SetCurrentLifeText()
    {
        LifeText.text = PlayerPrefs.GetInt("life1pref").ToString();
    }

    /// <summary>
    /// Shows the water just added and tints it green.
    /// </summary>
    public void waterTextColor()
    {
        SetWaterText();
        WaterText.color = Color.green;
    }
}
