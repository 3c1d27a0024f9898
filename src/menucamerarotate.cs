using UnityEngine;

/// <summary>
/// Forces landscape when the menu loads.
/// </summary>
public class menucamerarotate : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        // Landscape is set once here, not every frame.
        Screen.orientation = ScreenOrientation.Landscape;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
