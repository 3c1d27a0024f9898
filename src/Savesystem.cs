using UnityEngine;
using UnityEngine.SceneManagement;

//this is the class for the save-load system
public class Savesystem : MonoBehaviour {

	//vars for postion (xy)
	private float x;
	private float y;

	// Use this for initialization
	void Start () {
		//loads the checkpoint
		x = PlayerPrefs.GetFloat ("Cposx");
		y = -0.6f;
		transform.position = new Vector3 (x, y, -16);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//when player hits the same checkpoint again then makes the postion of the player as a checkpoint
	public void savestate()
	{
		PlayerPrefs.SetFloat ("Cposx",transform.position.x);
		PlayerPrefs.SetFloat ("Cposy",transform.position.y);
		PlayerPrefs.SetFloat ("Cposz",transform.position.z);
	}
	public void loadstate()
	{
		transform.position = new Vector3 (PlayerPrefs.GetFloat ("Cposx"), PlayerPrefs.GetFloat ("Cposy"), PlayerPrefs.GetFloat ("Cposz"));
	}
}
