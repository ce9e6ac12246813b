/*
 * Keeps a sound and a music on/off state, restores both from PlayerPrefs strings on start, and
 * toggles both from one click handler. Each state shows one of a pair of button objects and sets
 * the global AudioListener volume. The choice is saved as "muted" or "enabled".
 */
using UnityEngine;
using UnityEngine.UI;


public class mutesounds : MonoBehaviour
{
    public bool muted;
    /// <summary>
    /// Tracks the "Music" setting, not "Sound".
    /// </summary>
    public bool soundmute;

    public GameObject muteButton;
    public GameObject musicbtn;

    public GameObject enableButton;
    public GameObject musicenableButton;

    // Use this for initialization
    void Start()
    {
        // If a key is unset or holds another value, neither branch runs, leaving the field false
        // and the buttons as placed in the scene.
        if (PlayerPrefs.GetString("Sound") == "muted")
        {
            AudioListener.volume = 0f;
            muteButton.SetActive(true);
            enableButton.SetActive(false);
            muted = true;
        }
        if (PlayerPrefs.GetString("Sound") == "enabled")
        {
            AudioListener.volume = 1f;
            muteButton.SetActive(false);
            enableButton.SetActive(true);
            muted = false;
        }

        // Music is applied after sound, so its volume wins: sound "enabled" with music "muted"
        // ends at volume 0.
        if (PlayerPrefs.GetString("Music") == "muted")
        {
            AudioListener.volume = 0f;
            musicbtn.SetActive(true);
            musicenableButton.SetActive(false);
            soundmute = true;
        }
        if (PlayerPrefs.GetString("Music") == "enabled")
        {
            AudioListener.volume = 1f;
            musicbtn.SetActive(false);
            musicenableButton.SetActive(true);
            soundmute = false;
        }
    }


    /// <summary>
    /// Flips both states in one call; the music branch sets the volume last, so it alone decides
    /// the result.
    /// </summary>
    public void onClick()
    {
        if (!muted)
        {
            muteButton.SetActive(true);
            enableButton.SetActive(false);
            AudioListener.volume = 0f;
            muted = true;
            PlayerPrefs.SetString("Sound", "muted");
        }
        else
        {
            muteButton.SetActive(false);
            enableButton.SetActive(true);
            AudioListener.volume = 1f;
            muted = false;

            PlayerPrefs.SetString("Sound", "enabled");
        }

        if (!soundmute)
        {
            musicbtn.SetActive(true);
            musicenableButton.SetActive(false);
            AudioListener.volume = 0f;
            soundmute = true;
            PlayerPrefs.SetString("Music", "muted");
        }
        else
        {
            musicbtn.SetActive(false);
            musicenableButton.SetActive(true);
            AudioListener.volume = 1f;
            soundmute = false;

            PlayerPrefs.SetString("Music", "enabled");
        }
    }
    // Update is called once per frame
    void Update()
    {

    }

}
