using UnityEngine;
using UnityEngine.SceneManagement;
//this object is used in the animated trap of the wodden stairs in level 5
//this class is to stop the animation because when it is finished is when the animation stops
public class woodenpiece : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//the animation stopper
	public void AnimationStopper()
	{
		// Stopping the animator leaves the stairs where the clip left them.
		gameObject.GetComponent<Animator> ().Stop ();
	}
	void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			
		}
	}
}
