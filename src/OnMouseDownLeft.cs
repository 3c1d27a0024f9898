/*
 * A hold button for touch or mouse: the pointer going down on this UI element sets the Player's
 * Leftclicked flag, and releasing it clears the flag. The Player is found by tag in Start, so it
 * must exist by then.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OnMouseDownLeft : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private GameObject player0;
    // Use this for initialization
    void Start()
    {
        player0 = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // The Player component is looked up again on every event.
        player0.GetComponent<Player>().Leftclicked = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        player0.GetComponent<Player>().Leftclicked = false;
    }
}
