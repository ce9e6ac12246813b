/*
 * Fails the level and plays a clip when an "enemy"-tagged object enters this trigger.
 */
using UnityEngine;

public class oncollsionenterfail : MonoBehaviour {
    public AudioClip planeairportnear;
    public AudioSource planesource;
    private bool isadshow;

    // Use this for initialization
    void Start () {
	
	}

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "enemy" && !isadshow)
        {
            Gamemanagermain.Instance.onlevelfail();
            planesource.clip = planeairportnear;
            planesource.Play();
            // Stops later contacts from failing the level or replaying the clip.
            isadshow = true;
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}
