using UnityEngine;

public class Nonewgame : MonoBehaviour {
    public GameObject suremenu;

    // Use this for initialization
    void Start()
    {
        
    }
	
	// Update is called once per frame
	void Update () {
        
    }


    public void onclick()
    {
        // Only closes the confirm menu; saved progress is left as it is.
        suremenu.gameObject.SetActive(false);
    }
}
