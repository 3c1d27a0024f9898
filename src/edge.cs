/*
 * Keeps this object at a fixed horizontal distance from the Player-tagged object, measured once in
 * Start; only x follows the player, while y and z stay as they are.
 */
using UnityEngine;

public class edge : MonoBehaviour
{   
    private Transform player;
    private float offsetx;

    // Use this for initialization
    void Start()
    {
        GameObject playerOBJ = GameObject.FindGameObjectWithTag ("Player");
        if (playerOBJ == null) {
            Debug.LogError ("couldn't find an object with tag 'player' ! ");
            return;
        }

        player = playerOBJ.transform;
        offsetx = transform.position.x - player.position.x;
    }

    // Update is called once per frame
    void Update()
    {
        // Player stays null when Start found no tagged object, so this object then does not move.
        if (player != null) {
            Vector3 pos = transform.position;
            pos.x = player.position.x + offsetx;
            transform.position = pos;
        }
    }
}
