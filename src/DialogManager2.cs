using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DialogManager2 : MonoBehaviour {
	
	public Text TutorialDialog;
	private int x;
	private int y;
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
			y++;
			
			yield return new WaitForSeconds(0.05f);
			
			if(y==story.Length)
			{
				if(x<Statments.Length-1)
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
		y=0;
		if(x<Statments.Length-1)
		{
			x++;
		}
		
		
	
		
		TutorialDialog.text = Statments[x];
		story= TutorialDialog.GetComponent<Text>().text;
		TutorialDialog.text= string.Empty;
		StartCoroutine("PlayText");
		
		
		
	}
	
	public void DoneTut()
	{
		TutorialBoard.gameObject.SetActive(false);
	}
	
	
}
