/*
 * Two buttons act as a toggle for replaying the tutorial: yestut shows the yes button, hides no
 * and stores missiondone 0 with Tutorial 1, while notut does the reverse.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutResetButton : MonoBehaviour
{
    public Button nobutton;
    public Button yesbutton;
    // Start is called before the first frame update
    void Start()
    {
        // The yes button starts hidden whatever the stored prefs hold.
        yesbutton.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void yestut() {
        nobutton.gameObject.SetActive(false);
        yesbutton.gameObject.SetActive(true);
        PlayerPrefs.SetInt("missiondone", 0);
        PlayerPrefs.SetInt("Tutorial", 1);
    }
    public void notut()
    {
        yesbutton.gameObject.SetActive(false);
        nobutton.gameObject.SetActive(true);
        PlayerPrefs.SetInt("missiondone", 1);
        PlayerPrefs.SetInt("Tutorial", 0);
    }
}
