/*
 * Turns music off from the settings panel: onclick, if the music object's AudioSource is playing,
 * stops it, swaps the shown icon from musicplayer to musicplayer2 and closes the panel; if already
 * silent, nothing changes.
 */
using UnityEngine;

public class musicbutton : MonoBehaviour {

    public GameObject music;
    public GameObject SittingsPanel;
    public GameObject musicplayer, musicplayer2;


    // Use this for initialization
    void Start ()
    {

    }

    // Update is called once per frame
    void Update ()
    {

    }
    public void onclick()
    {
        if (music.GetComponent<AudioSource>().isPlaying)
        {
            music.GetComponent<AudioSource>().Stop();
            musicplayer.gameObject.SetActive(false);
            musicplayer2.gameObject.SetActive(true);
            SittingsPanel.SetActive(false);
        }
    }
}
