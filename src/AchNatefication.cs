using UnityEngine;
using UnityEngine.UI;

public class AchNatefication : MonoBehaviour {

public Text AchNateficationText;

// Use this for initialization
void Start () 
{
	// An unset key reads as 0.
	AchNateficationText.text = PlayerPrefs.GetInt("AchNatif").ToString();
}
// Update is called once per frame
void Update () 
{
}
    /// <summary>
    /// Call after changing the saved count.
    /// </summary>
    public void AchNateficationTextRefresh()
    {
		AchNateficationText.text = PlayerPrefs.GetInt("AchNatif").ToString();
    }

}
