using UnityEngine;

public class DmgTaken : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void hitreset()
	{
		// Clears the stored "hitted" value.
		PlayerPrefs.SetInt ("hitted", 0);
	}

	public void DeActivated()
	{
		// Removes the whole object, not just this component.
		Destroy (this.gameObject);
	}
}
