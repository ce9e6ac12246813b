using UnityEngine;

public class trigerlevelcomplte : MonoBehaviour {
    public float timerlvlcomp;
    // Use this for initialization
    void Start () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {
            timerlvlcomp = 0;
        }
    }

    void OnTriggerStay(Collider col)
    {
        // Counts time for the player only, and its entry resets it, so the 35 seconds count one
        // stay.
        if (col.gameObject.tag == "Playertest")
        {
            timerlvlcomp += Time.deltaTime;
        }
        if (timerlvlcomp > 35f)
        {
            if (col.gameObject.tag == "Playertest")
            {
                // The panel check keeps completion to one call, and timeScale 0 then pauses the
                // game.
                if (!Gamemanagermain.Instance.levelcompletepanel.activeSelf)
                {
                    Gamemanagermain.Instance.onlevelcomplete();
                    Gamemanagermain.Instance.levelcompletepanel.SetActive(true);
                    Time.timeScale = 0;
                }
            }
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
