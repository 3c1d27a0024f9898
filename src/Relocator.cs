using UnityEngine;

//this class is responsible for making the objects appear again when the player manages to flee and went somewhere far
public class Relocator : MonoBehaviour {

	//var for internal calc
	private float distance;

	//the player
	private GameObject player0;

	//vars for internal calc.
	private float dist;
	private int dist2;
	private Random num;
	private float rand;
	private float rand2;


	//assigns the player
	void Start () {
		player0 = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	//if the person designed wants to relocate the object in a certain spot it uses one of the relocatefrom ... of the four relocators
	//which defines the x and y spot that the object is supposed to appear
	public void relocateFrom(string obj ,int x, int y)
	{
		rand = Random.Range (-1f, 3f);
		rand2 = Random.Range (-2f, 5f);
		player0 = GameObject.FindGameObjectWithTag (obj);
		transform.position = new Vector3 (x+rand2, y+rand);
	}
	//relocates an object a small random distance away from its current position
	public void relocateFrom(string obj)
	{
		rand = Random.Range (-1f, 3f);
		rand2 = Random.Range (-2f, 5f);
		player0 = GameObject.FindGameObjectWithTag (obj);
		transform.position = new Vector3 (transform.position.x+rand2, transform.position.y+rand);
	}

	//relocates the object by random values within the given ranges
	public void relocateFromPlayer(float randXmin, float randXmax, float randYmin, float randYmax)
	{
		rand = Random.Range (randXmin, randXmax);
		rand2 = Random.Range (randYmin, randYmax);
		transform.position = new Vector3 (gameObject.transform.position.x + rand, gameObject.transform.position.y + rand2);
	}


	//relocates the given object a small random distance away from its current position
	public void relocateFromPlayer(GameObject obj)
	{
		rand = Random.Range (-1f, 3f);
		rand2 = Random.Range (-2f, 5f);
		obj.transform.position = new Vector3 (obj.gameObject.transform.position.x + rand2, obj.gameObject.transform.position.y+rand);
	}
	//if it doesnt have any defined transform then uses its current
	public void relocateFromPlayer()
	{
		rand = Random.Range (-1f, 3f);
		rand2 = Random.Range (-2f, 5f);
		transform.position = new Vector3 (gameObject.transform.position.x + rand2, gameObject.transform.position.y+rand);	
	}

	//four different relocator from distance...
	public void relocateFromDistance(int Dbetween,  int x, int y, int faraway)
	{
		//calculates the internal distance between the player and the object
		dist = player0.transform.position.x - transform.position.x;
		dist2 = (int)dist;
		//if the desirable distance is met between the player and the object then it relocates the object
		if (Mathf.Abs (dist2) == Dbetween) {
			rand = Random.Range (-1f, 3f);
			rand2 = Random.Range (-2f, 25f);
			transform.position = new Vector3 (x + faraway + rand2, y+rand);
		}
	}

	/// <summary>
	/// The x is measured from the player: player x + faraway + randxmin up to randxmax. The int
	/// arguments select the integer Random.Range, which excludes the max.
	/// </summary>
	public void relocateFromDistance(int Dbetween,  int faraway,int randxmin, int randxmax, int randymin, int randymax)
	{
		//calculates the internal distance between the player and the object
		dist = player0.transform.position.x - transform.position.x;
		dist2 = (int)dist;

		//if the desirable distance is met between the player and the object then it relocates the object
		if (Mathf.Abs (dist2) == Dbetween) {
			rand = Random.Range (randxmin, randxmax);
			rand2 = Random.Range (randymin, randymax);
			transform.position = new Vector3 (player0.gameObject.transform.position.x + faraway + rand, gameObject.transform.position.y+rand2);
		}
	}
	/// <summary>
	/// Same as the four-argument version with faraway fixed at 25.
	/// </summary>
	public void relocateFromDistance(int Dbetween, int x, int y)
	{
		//calculates the internal distance between the player and the object
		dist = player0.transform.position.x - transform.position.x;
		dist2 = (int)dist;
		//if the desirable distance is met between the player and the object then it relocates the object
		if (Mathf.Abs (dist2) == Dbetween) {
			rand = Random.Range (-1f, 3f);
			rand2 = Random.Range (-2f, 25f);
			transform.position = new Vector3 (x + 25 + rand2, y+rand);
		}
	}
	//the same as the relocate from but this one returns true when it gets activated so i can you it as bool
	public bool relocateFromDistancebool(int Dbetween)
	{
		player0 = GameObject.FindGameObjectWithTag ("Player");
		//calculates the internal distance between the player and the object
		dist = player0.transform.position.x - transform.position.x;
		dist2 = (int)dist;
		//if the desirable distance is met between the player and the object then it relocates the object
		if (Mathf.Abs (dist2) == Dbetween) {
			rand = Random.Range (-3f, 3f);
			rand2 = Random.Range (40f, 85f);
			transform.position = new Vector3 (player0.gameObject.transform.position.x + 45 + rand2, player0.gameObject.transform.position.y+rand);
			return true;
		}
		return false;
	}


	/// <summary>
	/// On a match the object goes 43 to 70 units ahead of the player (45 plus -2 to 25), and its
	/// own y shifts by -1 to 3.
	/// </summary>
	public void relocateFromDistance(int Dbetween)
	{
		player0 = GameObject.FindGameObjectWithTag ("Player");
		//calculates the internal distance between the player and the object
		dist = player0.transform.position.x - transform.position.x;
		dist2 = (int)dist;
		//if the desirable distance is met between the player and the object then it relocates the object
		if (Mathf.Abs (dist2) == Dbetween) {
			rand = Random.Range (-1f, 3f);
			rand2 = Random.Range (-2f, 25f);
			transform.position = new Vector3 (player0.gameObject.transform.position.x + 45 + rand2, gameObject.transform.position.y+rand);
		}
	}


}
