using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Same flow as TutorialManager but with 10 tips, so Done appears after index 9.
/// </summary>
public class TutorialManager2 : MonoBehaviour
{
    public Text TutorialDialog;
    int tip;
    int typed;
    public Button NextButton;
    public Button DoneButton;
    public Image TutorialBoard;


    private string story;

    public Image TutorialIcon;
    public Sprite[] icons;

    /// <summary>
    /// Tips 2 to 8 again index icons[index - 2], needing at least 7 sprites; the final tip has no
    /// icon.
    /// </summary>
    private string[] Statments = new string[10] { " Welcome to The Road of Legends Adventure, In this tutorial we gonna help you out, "
           , " First thing to know is when you press back button while you are in game, the game will be saved automatically."
            , " The DIAMOND is the most precious thing in the game, with it you can buy amazing stuff. "
            , " This is the GOLD you have to collect."
            , " you will get THIRSTY and TIRED as long as you move or jump, you will need SUPPLIES to feel lively."
            ,  " You will be able to go to the left for small distance in case you forgot somthing. "
            ,  " This is your way to go."
            , " You can buy many things in the shop such as SUPPLIES,LIFE,ARMOR and BOOTS for movement speed."
            , " As you see there is SITTINGS button up there in case you want to change CAMERA mode or mute MUSIC."
            , " Lets Explore the World!. (Touch screen to move to the RIGHT or LEFT.), Collect 300 Gold."

                                              };
    // Start is called before the first frame update
    void Start()
    {
        NextButton.gameObject.SetActive(false);
        DoneButton.gameObject.SetActive(false);
        TutorialDialog.text = Statments[0];
        story = TutorialDialog.GetComponent<Text>().text;
        TutorialDialog.text = string.Empty;
        StartCoroutine("PlayText");
    }
    /// <summary>
    /// One character per 0.05 seconds; Next or Done appears only after the last character, when
    /// typed equals the tip length.
    /// </summary>
    IEnumerator PlayText()
    {
        foreach (char c in story)
        {
            TutorialDialog.text += c;

            typed++;
            yield return new WaitForSeconds(0.05f);
            if (typed == story.Length)
            {
                if (tip < Statments.Length - 1)
                {
                    NextButton.gameObject.SetActive(true);
                }
                else
                {
                    DoneButton.gameObject.SetActive(true);

                }

            }
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Resets typed before the next tip starts typing, otherwise the length check would never match
    /// and no button would appear.
    /// </summary>
    public void NextTut()
    {
        NextButton.gameObject.SetActive(false);
        typed = 0;

        // The clamp keeps tip at 9 at most.
        if (tip < Statments.Length - 1)
        {
            tip++;
        }
        if (tip >= 2 && tip <= 8)
        {
            TutorialIcon.gameObject.SetActive(true);
            TutorialIcon.GetComponent<Image>().sprite = icons[tip-2];
        }
        else
        {
            TutorialIcon.gameObject.SetActive(false);
        }

        TutorialDialog.text = Statments[tip];
        story = TutorialDialog.GetComponent<Text>().text;
        TutorialDialog.text = string.Empty;
        StartCoroutine("PlayText");
    }
    public void DoneTut()
    {
        TutorialBoard.gameObject.SetActive(false);
    }
}
