using UnityEngine;

public class AnimationStopper1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Removes the whole object, not just this component.
	/// </summary>
	public void Destroyer(){
		Destroy (gameObject);
	}
}
