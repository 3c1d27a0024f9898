using UnityEngine;

public class AnimationStopper2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Deactivates rather than destroys, so the object can be shown again.
	/// </summary>
	public void DisableGameObject(){
		gameObject.SetActive (false);
	}
}
