using UnityEngine;

public class cylinder : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 1 degree per frame, so at 60 fps that is 60 degrees per second.
        gameObject.transform.Rotate(0f, 1f, 0f);
    }
}
