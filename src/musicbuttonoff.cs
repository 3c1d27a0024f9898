/*
 * Turns music back on: onclick, if the music object's AudioSource is silent, plays it, shows
 * musicplayer, hides musicplayer2 and closes the settings panel; when music already plays, the
 * click does nothing.
 */
using UnityEngine;

public class musicbuttonoff : MonoBehaviour {

    public GameObject music;
    public GameObject sittingsPanel;
    public GameObject musicplayer, musicplayer2;


    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
    public void onclick()
    {
        if(!music.GetComponent<AudioSource>().isPlaying)
        {
            music.GetComponent<AudioSource>().Play();
            musicplayer.gameObject.SetActive(true);
            musicplayer2.gameObject.SetActive(false);
            sittingsPanel.SetActive(false);

        }
    }
}
