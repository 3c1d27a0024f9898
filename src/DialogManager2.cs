/*
 * Types the lines in Statments one character every 0.05 s and steps through them on NextTut,
 * closing the board on DoneTut. Statments must be filled before Start runs, as DialogGenerator
 * does right after instantiating.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DialogManager2 : MonoBehaviour {
	
	public Text TutorialDialog;
	private int tip;
	private int typed;
	public Button NextButton;
	public Button DoneButton;
	public Image TutorialBoard;
	private string story;
	public string[] Statments;
	
	// Use this for initialization
	void Start ()
	{
		NextButton.gameObject.SetActive(false);
		DoneButton.gameObject.SetActive(false);
		story = Statments[0];
		TutorialDialog.text=string.Empty;
		StartCoroutine("PlayText");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
	}
	
	
	IEnumerator PlayText()
	{
		
		
		foreach(char c in story)
		{
			
			TutorialDialog.text+=c;
			typed++;
			
			yield return new WaitForSeconds(0.05f);
			
			if(typed==story.Length)
			{
				// tip is the current index; Next appears while later lines remain, Done on the
				// last.
				if(tip<Statments.Length-1)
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
	
	public void NextTut()
	{
		NextButton.gameObject.SetActive(false);
		typed=0;
		// tip stops at the last index, so extra calls replay the final line.
		if(tip<Statments.Length-1)
		{
			tip++;
		}
		
		
	
		
		TutorialDialog.text = Statments[tip];
		story= TutorialDialog.GetComponent<Text>().text;
		TutorialDialog.text= string.Empty;
		StartCoroutine("PlayText");
		
		
		
	}
	
	public void DoneTut()
	{
		TutorialBoard.gameObject.SetActive(false);
	}
	
	
}
