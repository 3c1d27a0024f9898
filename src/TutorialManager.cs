using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Types each tip one letter at a time, then offers Next, or Done after the last of the 12 tips.
/// </summary>
public class TutorialManager : MonoBehaviour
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
    /// Tips with index 2 to 8 get an icon from icons[index - 2], so icons needs at least 7 sprites.
    /// </summary>
    private string[] Statments = new string[12] { " Welcome to The Road of Legends Adventure, In this tutorial we gonna help you out, "
            , " First thing to know is when you press back button while you are in game, the game will be automatically saved."
            , " The DIAMOND is the most precious thing in the game, with it you can buy amazing stuff. "
            , " This is the COIN you have to collect."
            , " you will get THIRSTY and TIRED as long as you move or jump, you will need SUPPLIES to feel lively."
            ,  " You will be able to go to the left for small distance in case you forgot somthing. " 
            ,  " This is your way to go."
            , " You can buy many things in the shop such as SUPPLIES,LIFE,ARMOR and BOOTS for movement speed."
            , " As you see there is SITTINGS button up there in case you want to change CAMERA mode or mute MUSIC."
            , " Touch screen to move to the RIGHT or LEFT "
            , "Press JUMP Button to jump,Double click to jump higher."
            , " Lets Explore the World! (Collect 300 Coin)."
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
    /// Appends one character every 0.05 seconds; a 40-character tip takes about 2 seconds.
    /// </summary>
    IEnumerator PlayText()
    {
        foreach (char c in story)
        {
            TutorialDialog.text += c;
            
            typed++;
            yield return new WaitForSeconds(0.05f);
            // typed counts the characters of the current tip so far; the button only appears once the
            // whole tip is typed. An empty tip would never show a button.
            if (typed == story.Length)
            {
                if(tip <  Statments.Length- 1)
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
    /// Clicking Next before typing ends is not possible because the button stays hidden until then,
    /// so two typing loops never share typed.
    /// </summary>
    public void NextTut()
    {
        NextButton.gameObject.SetActive(false);
        typed = 0;
        
        // Keeps tip at the last index, so Statments[tip] never goes out of range.
        if (tip < Statments.Length-1)
        {
            tip++;
        }
        // Index 2 maps to icons[0] and index 8 to icons[6]; other tips hide the icon.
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
        // Read back from the Text component, so story holds exactly what the label accepted, then
        // the label is cleared for typing.
        story = TutorialDialog.GetComponent<Text>().text;
        TutorialDialog.text = string.Empty;
        StartCoroutine("PlayText");
    }
    public void DoneTut()
    {
        TutorialBoard.gameObject.SetActive(false);
        
    }
}
