/*
 * Toggles a credits panel and, when the stored "timespent" value is at least 1600 at startup,
 * shows a reward chest; clicking the chest swaps it for a claim panel, and closing that panel pays
 * the reward.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Playables;
using UnityEngine.UI;


public class CreditScreen : MonoBehaviour
{

    public GameObject Creditscreen;
    public GameObject RewardChest;
    public GameObject RewardClaim;
    // Start is called before the first frame update
    void Start()
    {
        if (RewardChest.gameObject != null && ZPlayerPrefs.GetFloat("timespent") >= 1600)
        {
            RewardChest.gameObject.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void creditscreenON()
    {
        Creditscreen.gameObject.SetActive(true);
    }
    public void creditscreenOFF()
    {
        Creditscreen.gameObject.SetActive(false);
    }

    public void ChestRewardclick()
    {
        RewardClaim.gameObject.SetActive(true);
        RewardChest.gameObject.SetActive(false);
    }
    public void RewardClaimClose()
    {
        // Zeroing timespent keeps Start from showing the chest again until the value climbs back
        // to 1600; count2pref then grows by 20, so 5 becomes 25.
        ZPlayerPrefs.SetFloat("timespent", 0);
        ZPlayerPrefs.SetInt("count2pref", ZPlayerPrefs.GetInt("count2pref") + 20);
        RewardClaim.gameObject.SetActive(false);
    }
    
}
