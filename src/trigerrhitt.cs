using UnityEngine;

public class trigerrhitt : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        // Shows for any collider that enters, but only the player leaving hides it again.
        Gamemanagermain.Instance.hitwaypointstxt.SetActive(true);
    }
    void OnTriggerExit(Collider col)
    {
        if(col.gameObject.tag=="Playertest")
        {
            Gamemanagermain.Instance.hitwaypointstxt.SetActive(false);
            Debug.Log("hit hit");
        }
    }
    // Update is called once per frame
    void Update () {
	
	}
}
