/*
 * Holds one quest panel's state in its UI elements: the target and reward sprites in images, and
 * the quantities as text that the getters parse back into numbers.
 */
using UnityEngine;
using UnityEngine.UI;

public class Quest : MonoBehaviour {

	public Text AchievementQuantityText;
	public Text AchievementText;
	public Text RewardText;
	public Image RewardItem;
	public Image AchievementItem;
	public GameObject ClaimReward;
	void Start () {
		// The claim button starts hidden; AchievementGenerator's checks show it.
		ClaimReward.gameObject.SetActive (false);
	}
	void Update () {
	}
	public Sprite getAchievementitemSprite(){
		return AchievementItem.gameObject.GetComponent<Image> ().sprite;			
	}
	public void setAchievementitemSprite(Sprite s){
		AchievementItem.gameObject.GetComponent<Image> ().sprite = s;
	}
	public Sprite getRewardItemSprite(){
		return RewardItem.gameObject.GetComponent<Image> ().sprite;			
	}
	public void setRewardItemSprite(Sprite x){
		RewardItem.gameObject.GetComponent<Image> ().sprite = x;	
	}
	public int getRewardQuantity(){
		// int.Parse throws if the text is not a whole number, so the matching setter must have run
		// first.
		return int.Parse (RewardText.GetComponent<Text> ().text);
	}
	public void setRewardQuantity(int x){
		RewardText.GetComponent<Text> ().text = x.ToString();
	}
	public int getAchievementQuantity(){
		return int.Parse (AchievementQuantityText.GetComponent<Text> ().text);
	}
	public void setAchievementQuantity(int x){
		AchievementQuantityText.GetComponent<Text> ().text = x.ToString();
	}
	public void RotationStopper(){
		// Clears the "Qpanelrotate" bool that AchievementsButton.ClaimRewardClick sets to true.
		gameObject.GetComponent<Animator> ().SetBool ("Qpanelrotate", false);
	}
	public string getAchievementText(){
		return AchievementText.GetComponent<Text> ().text;
	}
	public void setAchievementText(string x){
		// getAchievementText returns this prefixed text, including "Collect ".
		AchievementText.GetComponent<Text> ().text = "Collect " + x;
	}





}
