using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//this class is the effect of text dispayed like they are typed 
public class TextWriter : MonoBehaviour {
	private Text txt;
	private string story;

	// Use this for initialization
	void Awake () {
		//deletes the text to rewrite and initiates as an empty text
		txt = GetComponent<Text> ();
		// The text set on the component is captured before clearing, and it becomes the story.
		story = txt.text;
		txt.text = string.Empty;
		StartCoroutine ("PlayText");
	}
	//the main algor for the effect (it prints letter after letter distantly)
	IEnumerator PlayText()
	{
		foreach (char c in story) {
			//prints a letter with a 0.1 distance between every print
			txt.text += c;
			// One character every 0.1 s, so 50 characters take about 5 s. This uses scaled time,
			// so a timeScale of 0 halts it.
			yield return new WaitForSeconds (0.1f);
		}
	}
}
