using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DialogManager : MonoBehaviour {

	public Text TutorialDialog;
	private int x;
	private int y;
	public Button NextButton;
	public Button DoneButton;
	public Image TutorialBoard;
	private string story;

	public Image TutorialIcon;
	public Sprite[] icons;
	public string[] Statments=new string[]{" Congratulations, you have completed the mission, you have to reach and enter the DOOR. "};


	
	// Use this for initialization
	void Start ()
	{
		TutorialIcon.gameObject.SetActive (true);
		TutorialIcon.GetComponent <Image> ().sprite = icons[x];
		NextButton.gameObject.SetActive(false);
		DoneButton.gameObject.SetActive(false);
		TutorialDialog.text = Statments[0];
		story= TutorialDialog.GetComponent<Text>().text;
		TutorialDialog.text = string.Empty;
		StartCoroutine ("PlayText");
		
		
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
		
		if (x>=2&&x<=8)
		{
			TutorialIcon.gameObject.SetActive (true);
			TutorialIcon.GetComponent <Image> ().sprite=icons[x-2];
		}
		else
		{
			
			TutorialIcon.gameObject.SetActive(false);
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
