/*
 * Generates four quests with random targets and rewards, pays out rewards, and flags quests whose
 * targets are met. Each quest's state lives in its Quest component's UI: item sprites in images,
 * and quantities held as text. A running total in the PlayerPrefs key "BaseQ" scales every new
 * target and reward, and it grows by each rerolled target. The Check methods compare saved item
 * counts against targets, show a quest's claim button and set a PlayerPrefs flag for that target
 * and reward pair. Q1Reward, reached through the claim UI, consumes one flag for the quest index
 * in "preclaim", credits the reward and rerolls that quest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AchievementGenerator : MonoBehaviour {

	/// <summary>
	/// Quest panels, each carrying a Quest component. Start reads indices 0 to 3, so at least four
	/// are needed.
	/// </summary>
	public GameObject[] Quests;
	/// <summary>
	/// Target sprites by index: the Check methods tie index 0 to the "count2pref" count, 1 to
	/// "countpref" and 2 to "water". The reroll methods pick their label by the sprite names
	/// "diamond", "coin" and "supplies".
	/// </summary>
	public Sprite[] AchSprites;
	/// <summary>
	/// Reward sprites by index: Q1Reward credits index 0 to "count2pref", 1 to "countpref" and 2 to
	/// "water".
	/// </summary>
	public Sprite[] RewardSprites;
	/// <summary>
	/// Shared roll: it first picks the target sprite, then is added as an offset to the target and
	/// reward quantities.
	/// </summary>
	int rand;
	int rand2;
	public AudioSource Achsound;
	public GameObject AchNatif;
	int AchQuantites = 10;
	/// <summary>
	/// Keeps its previous value when a reroll draws a RewardSprites[1] reward while "BaseQ" is
	/// under 32, so such a quest gets 2 if nothing was drawn before.
	/// </summary>
	int RewardQuantites = 2;
	/// <summary>
	/// Loop counter shared by the three Check methods.
	/// </summary>
	int i;




	static Dictionary<string, int> mb;
	static Dictionary<string, int> mc;

	void Start(){
		// Takes the path that leaves "BaseQ" unchanged when "BaseQ" is exactly 32 or "resetQ" is
		// 0; a missing key reads as 0. Otherwise each quest is rerolled through RegenerateAch,
		// which adds its target to "BaseQ".
		if(PlayerPrefs.GetInt("BaseQ") == 32 || PlayerPrefs.GetInt("resetQ")==0)
		{
			RegenerateAchforfirsttime(Quests[0]);
			RegenerateAchforfirsttime(Quests[1]);
			RegenerateAchforfirsttime(Quests[2]);
			RegenerateAchforfirsttime(Quests[3]);

		}
		else{
		RegenerateAch(Quests[0]);
		RegenerateAch(Quests[1]);
		RegenerateAch(Quests[2]);
		RegenerateAch(Quests[3]);
		}

		// Rechecks the saved counts against the fresh targets, so quests already met show their
		// claim button straight away.
		GeneralQuestChecker();

	}
	void OnTriggerEnter2D(Collider2D coll) {
		// A "RewardChest" tag passes all three tests, so it runs every check; any other tag runs
		// at most one.
		if(coll.gameObject.tag == "diamond" || coll.gameObject.tag == "RewardChest")
		{
			
			CheckDiamondQuest();
		} 
		if(coll.gameObject.tag == "coin" || coll.gameObject.tag == "RewardChest")
		{
			
			CheckCoinQuest();
		} 
		if(coll.gameObject.tag == "supplies" || coll.gameObject.tag == "RewardChest")
		{
			
			CheckSuppliesQuest();
		}
	}


	/// <summary>
	/// Pays the quest whose index is stored in "preclaim". The flags are tried in a fixed order.
	/// The first flag set to 1 whose reward index matches the quest's reward sprite wins: its
	/// amount, parsed from the quest's reward text, is added to the saved count for that reward.
	/// The player's display is refreshed, the flag is cleared and the quest is rerolled. If no flag
	/// matches, no count changes.
	/// </summary>
	public void Q1Reward(){
		
			rand = UnityEngine.Random.Range (0, 3);
		rand2 = UnityEngine.Random.Range (0, 3);
		if (PlayerPrefs.GetInt ("Q1DD") == 1 && Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [0]) {
			ZPlayerPrefs.SetInt ("count2pref", ZPlayerPrefs.GetInt ("count2pref") + Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardQuantity ());
			gameObject.GetComponent<Player> ().SetCount2Text ();
			PlayerPrefs.SetInt ("Q1DD", 0);
			// Rerolling adds the new target to "BaseQ", so each claim raises the scale of later
			// quests.
			RegenerateAch (Quests [PlayerPrefs.GetInt ("preclaim")]);
		} else if (PlayerPrefs.GetInt ("Q1DC") == 1 && Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [1]) {
			PlayerPrefs.SetInt ("countpref", PlayerPrefs.GetInt ("countpref") + Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardQuantity ());
			gameObject.GetComponent<Player> ().SetCountText ();
			PlayerPrefs.SetInt ("Q1DC", 0);
			RegenerateAch (Quests [PlayerPrefs.GetInt ("preclaim")]);
		} else if (PlayerPrefs.GetInt ("Q1DW") == 1 && Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [2]) {
			// "water" is stored as a float, so the integer reward is added as a float.
			PlayerPrefs.SetFloat ("water", PlayerPrefs.GetFloat ("water") + Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardQuantity ());
			gameObject.GetComponent<Player> ().SetWaterText ();
			PlayerPrefs.SetInt ("Q1DW", 0);
			RegenerateAch (Quests [PlayerPrefs.GetInt ("preclaim")]);
		} else if (PlayerPrefs.GetInt ("Q1CD") == 1 && Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [0]) {
			ZPlayerPrefs.SetInt ("count2pref", ZPlayerPrefs.GetInt ("count2pref") + Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardQuantity ());
			gameObject.GetComponent<Player> ().SetCount2Text ();
			PlayerPrefs.SetInt ("Q1CD", 0);
			RegenerateAch (Quests [PlayerPrefs.GetInt ("preclaim")]);
		} else if (PlayerPrefs.GetInt ("Q1CC") == 1 && Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites[1]) {
			PlayerPrefs.SetInt ("countpref", PlayerPrefs.GetInt ("countpref") + Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardQuantity ());
			gameObject.GetComponent<Player> ().SetCountText ();
			PlayerPrefs.SetInt ("Q1CC", 0);
			RegenerateAch (Quests [PlayerPrefs.GetInt ("preclaim")]);
		} else if (PlayerPrefs.GetInt ("Q1CW") == 1 && Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [2]) {
			PlayerPrefs.SetFloat ("water", PlayerPrefs.GetFloat ("water") + Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardQuantity ());
			gameObject.GetComponent<Player> ().SetWaterText ();
			PlayerPrefs.SetInt ("Q1CW", 0);
			RegenerateAch (Quests [PlayerPrefs.GetInt ("preclaim")]);
		} else if (PlayerPrefs.GetInt ("Q1WD") == 1 && Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites[0]) {
			ZPlayerPrefs.SetInt ("count2pref", ZPlayerPrefs.GetInt ("count2pref") + Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardQuantity ());
			gameObject.GetComponent<Player> ().SetCount2Text ();
			PlayerPrefs.SetInt ("Q1WD", 0);
			RegenerateAch (Quests [PlayerPrefs.GetInt ("preclaim")]);
		} else if (PlayerPrefs.GetInt ("Q1WC") == 1 && Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites[1]) {
			PlayerPrefs.SetInt ("countpref", PlayerPrefs.GetInt ("countpref") + Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardQuantity ());
			gameObject.GetComponent<Player> ().SetCountText ();
			PlayerPrefs.SetInt ("Q1WC", 0);
			RegenerateAch (Quests [PlayerPrefs.GetInt ("preclaim")]);
		} else if (PlayerPrefs.GetInt ("Q1WW") == 1 && Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites[2]) {
			PlayerPrefs.SetFloat ("water", PlayerPrefs.GetFloat ("water") + Quests [PlayerPrefs.GetInt ("preclaim")].GetComponent<Quest> ().getRewardQuantity ());
			gameObject.GetComponent<Player> ().SetWaterText ();
			PlayerPrefs.SetInt ("Q1WW", 0);
			RegenerateAch (Quests [PlayerPrefs.GetInt ("preclaim")]);
		}
	}

	void Update() {
	}

	/// <summary>
	/// Rerolls one quest: the target and reward sprites are picked independently from three each,
	/// then the quantities are drawn from ranges derived from "BaseQ". Integer Random.Range
	/// excludes its upper bound and returns the lower one when both are equal, so with "BaseQ" at 0
	/// the target is just rand.
	/// </summary>
	void RegenerateAch(GameObject Q){
		rand = UnityEngine.Random.Range (0, 3);
		rand2 = UnityEngine.Random.Range (0, 3);
		Q.GetComponent<Quest> ().setAchievementitemSprite (AchSprites[rand]);
		Q.GetComponent<Quest> ().setRewardItemSprite (RewardSprites[rand2]);
		// Example with "BaseQ" 40: Random.Range(10, 20) gives 10 to 19; adding rand (0 to 2) makes
		// the target 10 to 21.
		AchQuantites = UnityEngine.Random.Range ((PlayerPrefs.GetInt ("BaseQ")) / 4 , (PlayerPrefs.GetInt ("BaseQ")) / 2 )+ rand ;
		// RewardSprites[1] rewards use BaseQ/16 to BaseQ/8. At 40 that is Random.Range(2, 5),
		// giving 2 to 4 plus rand. They are only drawn once "BaseQ" reaches 32.
		if (Q.gameObject.GetComponent<Quest>().getRewardItemSprite() == RewardSprites[1] ) {
			if (PlayerPrefs.GetInt ("BaseQ") >= 32) {
				RewardQuantites = UnityEngine.Random.Range ((PlayerPrefs.GetInt ("BaseQ")) / 16, (PlayerPrefs.GetInt ("BaseQ")) / 8) + rand ;
			}
		} else if (Q.gameObject.GetComponent<Quest> ().getRewardItemSprite () != RewardSprites [1]) {
			if (PlayerPrefs.GetInt ("BaseQ") > 64) {
				// Above 64, rand is rerolled to 1 or 2. The target sprite is already set, so only
				// the reward offset changes. At "BaseQ" 300, Random.Range(1, 3) gives 1 or 2, plus
				// 1 or 2.
				rand= UnityEngine.Random.Range(1,3);
				RewardQuantites = UnityEngine.Random.Range ((PlayerPrefs.GetInt ("BaseQ")) / 200, (PlayerPrefs.GetInt ("BaseQ")) / 100)+ rand ;
			} else if (PlayerPrefs.GetInt ("BaseQ") <= 64){
				// At "BaseQ" 40, Random.Range(1, 2) is 1; adding rand gives a reward of 1 to 3.
				RewardQuantites = UnityEngine.Random.Range ((PlayerPrefs.GetInt ("BaseQ")) / 32, (PlayerPrefs.GetInt ("BaseQ")) / 16) + rand ;
			}
		}
		Q.GetComponent<Quest> ().setAchievementQuantity (AchQuantites);
		Q.GetComponent<Quest> ().setRewardQuantity (RewardQuantites);
		// The target is added after it is drawn, so the next reroll uses a larger base.
		PlayerPrefs.SetInt("BaseQ", PlayerPrefs.GetInt("BaseQ") + AchQuantites);

		// Only the three known sprite names change the label; any other name keeps the previous
		// text.
		switch (Q.GetComponent<Quest> ().getAchievementitemSprite().name) {
		case "diamond":
			Q.GetComponent<Quest>().setAchievementText("Diamonds");
			break;
		case "coin":
			Q.GetComponent<Quest>().setAchievementText("Coins");
			break;
		case "supplies":
			Q.GetComponent<Quest>().setAchievementText("supplies");
			break;
		}
	}

	/// <summary>
	/// Same draw as RegenerateAch, but "BaseQ" is left unchanged, so Start fills all four quests
	/// from the same base.
	/// </summary>
	void RegenerateAchforfirsttime(GameObject Q){
		rand = UnityEngine.Random.Range (0, 3);
		rand2 = UnityEngine.Random.Range (0, 3);
		Q.GetComponent<Quest> ().setAchievementitemSprite (AchSprites[rand]);
		Q.GetComponent<Quest> ().setRewardItemSprite (RewardSprites[rand2]);
		AchQuantites = UnityEngine.Random.Range ((PlayerPrefs.GetInt ("BaseQ")) / 4 , (PlayerPrefs.GetInt ("BaseQ")) / 2 )+ rand ;
		if (Q.gameObject.GetComponent<Quest>().getRewardItemSprite() == RewardSprites[1] ) {
			if (PlayerPrefs.GetInt ("BaseQ") >= 32) {
				RewardQuantites = UnityEngine.Random.Range ((PlayerPrefs.GetInt ("BaseQ")) / 16, (PlayerPrefs.GetInt ("BaseQ")) / 8) + rand ;
			}
		} else if (Q.gameObject.GetComponent<Quest> ().getRewardItemSprite () != RewardSprites [1]) {
			if (PlayerPrefs.GetInt ("BaseQ") > 64) {
				rand= UnityEngine.Random.Range(1,3);
				RewardQuantites = UnityEngine.Random.Range ((PlayerPrefs.GetInt ("BaseQ")) / 200, (PlayerPrefs.GetInt ("BaseQ")) / 100)+ rand ;
			} else if (PlayerPrefs.GetInt ("BaseQ") <= 64){
				RewardQuantites = UnityEngine.Random.Range ((PlayerPrefs.GetInt ("BaseQ")) / 32, (PlayerPrefs.GetInt ("BaseQ")) / 16) + rand ;
			}
		}
		Q.GetComponent<Quest> ().setAchievementQuantity (AchQuantites);
		Q.GetComponent<Quest> ().setRewardQuantity (RewardQuantites);
		switch (Q.GetComponent<Quest> ().getAchievementitemSprite().name) {
		case "diamond":
			Q.GetComponent<Quest>().setAchievementText("Diamonds");
			break;
		case "coin":
			Q.GetComponent<Quest>().setAchievementText("Coins");
			break;
		case "supplies":
			Q.GetComponent<Quest>().setAchievementText("supplies");
			break;
		}

	}

	/// <summary>
	/// Runs the three checks in turn, covering every quest for every target kind.
	/// </summary>
	public void GeneralQuestChecker(){
		CheckDiamondQuest ();
		CheckCoinQuest();
		CheckSuppliesQuest();


	}



	/// <summary>
	/// For each quest targeting AchSprites[0] whose target is at or below the "count2pref" count,
	/// shows its claim button. The sound and notification animation play only when the button was
	/// hidden. It then sets the flag for the quest's reward index, again on every call while the
	/// target stays met.
	/// </summary>
	void CheckDiamondQuest(){
		for(i = 0 ; i< Quests.Length ; i++){
			// Reads ZPlayerPrefs, the same store where Q1Reward credits this count.
			if (Quests [i].GetComponent<Quest> ().getAchievementitemSprite () == AchSprites [0] && ZPlayerPrefs.GetInt ("count2pref") >= Quests [i].GetComponent<Quest> ().getAchievementQuantity ()) {
				if (Quests [i].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [0]) {
					if (Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.activeSelf != true) {
						Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.SetActive (true);
						Achsound.Play ();
						AchNatif.gameObject.GetComponent<Animator> ().Play ("AchNatifAnim1");
					}
					// The flag key depends only on the target and reward index, not on the quest,
					// so two quests with the same pair share one flag.
					PlayerPrefs.SetInt ("Q1DD",1);
				} else if (Quests [i].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [1]) {
					if(Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.activeSelf != true){
						Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.SetActive (true);
						Achsound.Play ();
						AchNatif.gameObject.GetComponent<Animator> ().Play ("AchNatifAnim1");
					}
					PlayerPrefs.SetInt ("Q1DC",1);
				} else if (Quests [i].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [2]) {
					if(Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.activeSelf != true){
						Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.SetActive (true);
						Achsound.Play ();
						AchNatif.gameObject.GetComponent<Animator> ().Play ("AchNatifAnim1");
					}
					PlayerPrefs.SetInt ("Q1DW",1);
				}
			}
		}
	}
	void CheckCoinQuest(){
		// Same steps as CheckDiamondQuest, for AchSprites[1] against the "countpref" count.
		for(i = 0 ; i< Quests.Length ; i++){
			if (Quests [i].GetComponent<Quest> ().getAchievementitemSprite () == AchSprites [1]  && PlayerPrefs.GetInt ("countpref") >= Quests [i].GetComponent<Quest> ().getAchievementQuantity()) {
				if (Quests [i].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [0] ) {
					if(Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.activeSelf != true){
						Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.SetActive (true);
						Achsound.Play ();
						AchNatif.gameObject.GetComponent<Animator> ().Play ("AchNatifAnim1");
					}
					PlayerPrefs.SetInt ("Q1CD",1);
				} else if (Quests [i].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [1] ) {
					if(Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.activeSelf != true){
						Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.SetActive (true);
						Achsound.Play ();
						AchNatif.gameObject.GetComponent<Animator> ().Play ("AchNatifAnim1");
					}
					PlayerPrefs.SetInt ("Q1CC",1);
				} else if (Quests [i].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [2] ) {
					if(Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.activeSelf != true){
						Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.SetActive (true);
						Achsound.Play ();
						AchNatif.gameObject.GetComponent<Animator> ().Play ("AchNatifAnim1");
					}
					PlayerPrefs.SetInt ("Q1CW",1);
				}
			}
		}
	}
	void CheckSuppliesQuest(){
		for(i = 0 ; i< Quests.Length ; i++){
			// Same steps as CheckDiamondQuest, for AchSprites[2] against the float "water" value.
			if (Quests [i].GetComponent<Quest> ().getAchievementitemSprite () == AchSprites [2]  && PlayerPrefs.GetFloat ("water") >= Quests [i].GetComponent<Quest> ().getAchievementQuantity()) {
				if (Quests [i].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [0] ) {
					if(Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.activeSelf != true){
						Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.SetActive (true);
						Achsound.Play ();
						AchNatif.gameObject.GetComponent<Animator> ().Play ("AchNatifAnim1");
					}
					PlayerPrefs.SetInt ("Q1WD",1);
				} else if (Quests [i].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [1] ) {
					if(Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.activeSelf != true){
						Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.SetActive (true);
						Achsound.Play ();
						AchNatif.gameObject.GetComponent<Animator> ().Play ("AchNatifAnim1");
					}
					PlayerPrefs.SetInt ("Q1WC",1);
				} else if (Quests [i].GetComponent<Quest> ().getRewardItemSprite () == RewardSprites [2] ) {
					if(Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.activeSelf != true){
						Quests [i].GetComponent<Quest> ().ClaimReward.gameObject.SetActive (true);
						Achsound.Play ();
						AchNatif.gameObject.GetComponent<Animator> ().Play ("AchNatifAnim1");
					}
					PlayerPrefs.SetInt ("Q1WW",1);
				}
			}
		}
	}

}
