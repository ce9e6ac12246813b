/*
 * Shows two instruction images for five seconds after start, then hides them, and switches engine
 * particles off at start and whenever the player enters.
 */
using UnityEngine;

public class trigerpopups : MonoBehaviour {
    // Use this for initialization
    void Start () {
        Gamemanagermain.Instance.tiltbackimgtxt.SetActive(true);
        Gamemanagermain.Instance.trottlehandupsimg.SetActive(true);
        // Invoke finds "stop" by name, so renaming that method breaks the delayed hide without a
        // compile error.
        Invoke("stop", 5f);

        Gamemanagermain.Instance.particlesengine.SetActive(false);
    }

    void stop()
    {
        Gamemanagermain.Instance.tiltbackimgtxt.SetActive(false);
        Gamemanagermain.Instance.trottlehandupsimg.SetActive(false);
    }

    void OnTriggerExit(Collider col)
    {
        if(col.gameObject.tag=="Playertest")
        {
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="Playertest")
        {
            Gamemanagermain.Instance.particlesengine.SetActive(false);
            Debug.Log("triger popup is enter");
        }
    }
    // Update is called once per frame
    void Update () {
	
	}
}
