using UnityEngine;
using UnityEngine.UI;

//this is the class for the trap which is the specialtrap
public class SpecialTrap : MonoBehaviour {

	//a prefab of text which shows the damage taken
	public Text DmgTaken;

	//var for internal calc
	private float damage;

	//referece to the player
	private GameObject player0;
	//reference to the canvas
	private GameObject Canvas;

	//the sprite array of the trap
	public Sprite[] TrapSprites;


	// Use this for initialization
	void Start () {
		player0 = GameObject.FindGameObjectWithTag ("Player");
		Canvas = GameObject.FindGameObjectWithTag ("canvas");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//if the player overlaps this object while the trap is active (we need to check if the player stands on top or beneath because
	//the player only tacks dmg if the trap is raised
	void OnTriggerStay2D(Collider2D coll)
	{
		if(coll.gameObject.tag == "Player")
		{
			// Damage applies only while the trap shows TrapSprites[1].
			if (gameObject.GetComponent<SpriteRenderer>().sprite == TrapSprites[1])
			{
				//if his collision is sensored while the trap is active then he takes the damage 
				if(PlayerPrefs.GetInt("hitted")==0)
				{
					// Base damage is 2 to 6. Shield 1 divides it by 1.5 and shield 2 by 2, then it
					// is truncated, e.g. 5.4 with shield 2 gives 2.
					damage = Random.Range (2f, 6f);
					if (PlayerPrefs.GetInt ("shield") == 1)
						damage = damage / 1.5f;
					else if (PlayerPrefs.GetInt ("shield") == 2)
						damage = damage / 2f;

					PlayerPrefs.SetInt ("life1pref", (PlayerPrefs.GetInt("life1pref") - (int)damage));
					player0.gameObject.GetComponent<Player> ().SetCurrentLifeText ();

					player0.gameObject.GetComponent<Animator> ().SetBool ("hit", true);
					DmgTaken.text = "-" + ((int)damage) + "HP";
					// The template text is set before cloning so the copy shows this hit. Passing
					// false keeps the clone's local layout under the canvas.
					Text clone = Instantiate (DmgTaken);
					clone.transform.SetParent (Canvas.transform, false);
					PlayerPrefs.SetInt ("hitted", 1);
				}

			}	
		} 
	}


}
