/*
 * Drives the achievements menu: it shows and hides the menu by scale and records which quest panel
 * the player chose to claim. It hands the claim to the AchievementGenerator on the Player-tagged
 * object and keeps a badge count of visible claim buttons. PreClaimClick1 to 4 store a panel index
 * in "preclaim", and ClaimRewardClick depends on that value.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementsButton : MonoBehaviour {

	public GameObject AchievementsMenu;
	GameObject player0;
	AchievementGenerator generator;
	public GameObject[] ClaimB1;
	public GameObject[] Qpanel;
	public GameObject GetRewardPanel;
	public Animator[] Qpanelrotate;
	public Text AchNatificationText;
	public GameObject challengepanel;
	public GameObject GetRewardImage;
	int count;






	void Start () {
		player0 = GameObject.FindGameObjectWithTag ("Player");
		// Needs an object tagged "Player" that carries an AchievementGenerator.
		generator = player0.gameObject.GetComponent<AchievementGenerator> ();
		for(int a = 0 ; a<Qpanel.Length; a++){
			// Qpanelrotate must already be at least as long as Qpanel; this loop fills it, it does
			// not create it.
			Qpanelrotate[a] = Qpanel[a].gameObject.GetComponent<Animator>();
		}
		// The menu is hidden by zero scale rather than by deactivation, and onClick restores scale
		// 1.
		AchievementsMenu.gameObject.GetComponent<RectTransform>().localScale = new Vector3 (0, 0, 0);
		GetRewardPanel.gameObject.SetActive (false);
	}
	

	void Update () {
		// Runs every frame so the badge follows claim buttons shown by AchievementGenerator's
		// checks.
		ClaimBNatificationChecker();
	}
	public void onClick(){
		AchievementsMenu.gameObject.GetComponent<RectTransform>().localScale = new Vector3 (1, 1, 1);
		AchievementsMenu.gameObject.SetActive (true);
	}
	public void AchieveExit(){
		AchievementsMenu.gameObject.GetComponent<RectTransform>().localScale = new Vector3 (0, 0, 0);
	}

	public void PreClaimClick1(){
		GetRewardPanel.gameObject.SetActive (true);
		AchievementsMenu.gameObject.GetComponent<RectTransform> ().localScale = new Vector3 (0, 0, 0);
		PlayerPrefs.SetInt ("preclaim", 0);
		GetRewardImage.gameObject.GetComponent<Image> ().sprite = Qpanel [0].GetComponent<Quest> ().getRewardItemSprite ();
		ClaimBNatificationChecker ();
	}
	public void PreClaimClick2(){
		GetRewardPanel.gameObject.SetActive (true);
		AchievementsMenu.gameObject.GetComponent<RectTransform>().localScale = new Vector3 (0, 0, 0);
		PlayerPrefs.SetInt ("preclaim", 1);
		GetRewardImage.gameObject.GetComponent<Image> ().sprite = Qpanel [1].GetComponent<Quest> ().getRewardItemSprite ();
		ClaimBNatificationChecker ();

	}
	public void PreClaimClick3(){
		GetRewardPanel.gameObject.SetActive (true);
		AchievementsMenu.gameObject.GetComponent<RectTransform>().localScale = new Vector3 (0, 0, 0);
		PlayerPrefs.SetInt ("preclaim", 2);
		GetRewardImage.gameObject.GetComponent<Image> ().sprite = Qpanel [2].GetComponent<Quest> ().getRewardItemSprite ();
		ClaimBNatificationChecker ();
	}
	public void PreClaimClick4(){
		GetRewardPanel.gameObject.SetActive (true);
		AchievementsMenu.gameObject.GetComponent<RectTransform> ().localScale = new Vector3 (0, 0, 0);
		PlayerPrefs.SetInt ("preclaim", 3);
		GetRewardImage.gameObject.GetComponent<Image> ().sprite = Qpanel [3].GetComponent<Quest> ().getRewardItemSprite ();
		ClaimBNatificationChecker ();
	}

	/// <summary>
	/// Q1Reward must run first because it reads "preclaim". The same index then picks the panel to
	/// animate and the claim button to hide, and only afterwards is "preclaim" reset to 0.
	/// </summary>
	public void ClaimRewardClick(){
		generator.Q1Reward();
		Qpanelrotate[PlayerPrefs.GetInt("preclaim")].SetBool ("Qpanelrotate",true);
		ClaimB1 [PlayerPrefs.GetInt ("preclaim")].gameObject.SetActive (false);
		GetRewardPanel.gameObject.SetActive (false);
		PlayerPrefs.SetInt("preclaim", 0);
	}
	/// <summary>
	/// Counts active claim buttons and shows the total, which is 0 when none is active.
	/// </summary>
	void ClaimBNatificationChecker(){
		count = 0;
		for (int a = 0 ; a<ClaimB1.Length;a++) {
			if(ClaimB1[a].gameObject.activeSelf){
				count++;
				AchNatificationText.text = count.ToString();
			}
		}
		AchNatificationText.text = count.ToString();
	}
	public void Challengebuttonclick(){
		challengepanel.gameObject.SetActive (true);
	}
	public void Questsbuttonclick(){
		challengepanel.gameObject.SetActive (false);
	}
}
