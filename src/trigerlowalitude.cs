using UnityEngine;

public class trigerlowalitude : MonoBehaviour {
    public float timeralitude;


    // Use this for initialization
    void Start () {
	
	}
    void OnTriggerStay(Collider col)
    {
        // Only the plane adds time, and its exit resets it, so the time counts one stay.
        if (col.gameObject.tag == "Playertest")
        {
            timeralitude += Time.deltaTime;
        }

        if (timeralitude>5f)
        {
            Debug.Log("Low Altitude stay");
            Gamemanagermain.Instance.lowalitude.SetActive(true);
        }
        // The warning shows after 5 seconds; past 30 the fail panel shows and the game
        // pauses.
        if(timeralitude>30)
        {
            Debug.Log("level fail alitude");
            Gamemanagermain.Instance.levelfailpanel.SetActive(true);
            Gamemanagermain.Instance.lowalitude.SetActive(false);
            Time.timeScale = 0;
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {

            Debug.Log("Low Altitude exxxiitt");
            timeralitude = 0;
            Gamemanagermain.Instance.lowalitude.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update () {
	
	}
}
