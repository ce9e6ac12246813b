using UnityEngine;

public class collision : MonoBehaviour {

    void Start () {
		
	}
    void OnCollisionEnter(Collision col)
    {
        // Only logs, and only for objects tagged "Playertest".
        if (col.gameObject.tag == "Playertest")
        {
            Debug.Log("collision working");

        }

    }
    // Update is called once per frame
    void Update () {
		
	}
}
