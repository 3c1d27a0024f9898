/*
 * Opens and closes a panel whose four buttons add 100, 500, 1200 or 2800 to the "count2pref" value
 * stored through ZPlayerPrefs. Each purchase rewrites the stored total, then asks the player's
 * Player component to refresh its count2 text.
 */
using UnityEngine;

public class Dshop : MonoBehaviour {
	public GameObject Dpanel;
	GameObject player0;
	// Use this for initialization
	void Start () {
		Dpanel.gameObject.SetActive (false);
		
		
		// The player is looked up once by tag, so the buttons need Start to have run.
		player0= GameObject.FindGameObjectWithTag ("Player");
		
		
		
		
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {

		
		
		
	}
	
	
	public void onclickDpanelopen(){
		
		
		Dpanel.gameObject.SetActive(true);
		
		
		
	}
	
	public void onclickDpanelclose(){
		
		Dpanel.gameObject.SetActive(false);
		
		
	}

	public void onClickDbtn1(){
		
		ZPlayerPrefs.SetInt ("count2pref", ZPlayerPrefs.GetInt("count2pref") + 100);
		player0.GetComponent<Player>().SetCount2Text ();
	}
	
	public void onClickDbtn2(){
		ZPlayerPrefs.SetInt ("count2pref", ZPlayerPrefs.GetInt("count2pref") + 500);
		player0.GetComponent<Player>().SetCount2Text ();
		
	}
	
	public void onClickDbtn3(){
		ZPlayerPrefs.SetInt ("count2pref", ZPlayerPrefs.GetInt("count2pref") + 1200);
		player0.GetComponent<Player>().SetCount2Text ();
		
	}
	
	public void onClickDbtn4(){
		ZPlayerPrefs.SetInt ("count2pref", ZPlayerPrefs.GetInt("count2pref") + 2800);
		player0.GetComponent<Player>().SetCount2Text ();
		
	}
	
}
