/*
 * Creates a dialog from the Dialog prefab under Canvas and fills its DialogManager2 lines before
 * that component's Start reads them.
 */
using UnityEngine;
using UnityEngine.UI;
public class DialogGenerator : MonoBehaviour {
	
	public Image Dialog;
	public GameObject Canvas;
	int countc;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	
	
	/// <summary>
	/// s needs at least one entry, since DialogManager2.Start reads Statments[0].
	/// </summary>
	public void GenerateDialog(string[] s) 
	{
		Image dialog = Instantiate(Dialog);
		
		dialog.GetComponent<DialogManager2>().Statments = new string[s.Length];
		
		dialog.gameObject.transform.SetParent (Canvas.transform, false);
		for(var j = 0; j < s.Length; j++)
			dialog.GetComponent<DialogManager2>().Statments[j] = s[j];
	}
	

	
}
