/*
 * Tilts a crossbow and its arrow toward 45° or 315° and fires the single Arrow object diagonally
 * on request; unlike CrossBow it never relocates. Update keeps calling whichever rotate method ran
 * last, because both set the right/left flags, and records the truncated x gap to the player used
 * by the shoot methods.
 */
using UnityEngine;

public class CrossBow2 : MonoBehaviour {
	
	bool right = true;
	bool left = false;
	float rotate;

	
	
	private Quaternion target;
	private Quaternion target2;
	
	
	
	
	
	public GameObject Arrow;
	public AudioSource ArrowSound;
	
	float distance;
	GameObject player0 ;
	float dist;
	int dist2;
	Random num;
	float rand;
	
	
	
	// Use this for initialization
	void Start () {

		target = Quaternion.Euler(0f, 0f, 45f);
		target2 = Quaternion.Euler(0,0,315f);
		
		rand = Random.Range (-1.0f, 4.0f);
		
		
		
		player0 = GameObject.FindGameObjectWithTag("Player");
		// Start shifts x once by a random float in [-1, 4].
		this.transform.position= new Vector3(this.transform.position.x+ rand,this.transform.position.y);

		
		
		
	}
	
	// Update is called once per frame
	
	void Update () {
		
		if (right)
		{
			rotateright();
			
		}
		
		else if (left)
		{
			rotateleft();
			
		}
		
		
		
		
		dist= player0.transform.position.x - transform.position.x;
		dist2= (int)dist;



	}
	
	/// <summary>
	/// Each call closes 1% of the remaining angle to 45°; rotateleft does the same toward 315° and
	/// flips the flags.
	/// </summary>
	public void rotateright(){
		
		right = true;
		left = false;
		
		// rotate the object using the values in the Quaternion variables target
		gameObject.transform.rotation = Quaternion.Slerp(transform.rotation, target, 0.01f);
		Arrow.transform.rotation = gameObject.transform.rotation;


	}
	
	public void rotateleft(){
		
		
		right = false;
		left = true;
		
		// rotate the object using the values in the Quaternion variables target
		gameObject.transform.rotation = Quaternion.Slerp(transform.rotation, target2, 0.01f);
		Arrow.transform.rotation = gameObject.transform.rotation;
		


		
		
		
	}
	
	public void shootright(){

		
		Arrow.gameObject.SetActive(true);
		
		Arrow.transform.position= new Vector3(this.gameObject.transform.position.x,this.gameObject.transform.position.y,0);
		
		Arrow.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3 (12f, -12f, 0f);
		
		
		
		if (Mathf.Abs (dist2) <= 10) {
			ArrowSound.Play ();
		}
		
	}
	
	public void shootleft(){
		
		
		Arrow.gameObject.SetActive(true);
		
		Arrow.transform.position= new Vector3(this.gameObject.transform.position.x,this.gameObject.transform.position.y,0);
		
		
		// (-12, -12) sends the arrow down-left at 45°; z is dropped converting to the
		// Rigidbody2D's Vector2.
		Arrow.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3 (-12f, -12f, 0f);
		
		
		
		if (Mathf.Abs (dist2) <= 10) {
			ArrowSound.Play ();
		}




	}
}
