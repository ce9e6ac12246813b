using UnityEngine;

public class trigerlevelcomplte : MonoBehaviour {
    public float timerlvlcomp;
    // Use this for initialization
    void Start () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        
    }

    void OnTriggerStay(Collider col)
    {
        // Counts time for any collider inside, not only the player, and never resets, so the 35
        // seconds can add up over visits.
        timerlvlcomp += Time.deltaTime;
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
