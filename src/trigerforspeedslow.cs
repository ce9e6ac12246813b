/*
 * Shows the speed-slow prompt while the player object is inside this trigger, and on entry plays a
 * clip and switches off engine particles.
 */
using UnityEngine;

public class trigerforspeedslow : MonoBehaviour {
    public float timerspeed;
    public GameObject[] cubes;
    public AudioClip planeairportnear;
    public AudioSource planesource; 
    // Use this for initialization
    void Start () {
        // Hidden at start so the prompt appears only after the player enters.
        Gamemanagermain.Instance.speedslowimgtxt.SetActive(false);
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="Playertest")
        {
            planesource.clip = planeairportnear;
            planesource.Play();
            Gamemanagermain.Instance.speedslowimgtxt.SetActive(true);
            Gamemanagermain.Instance.particlesengine.SetActive(false);
            Debug.Log("speed slow kero");
        }
    }
    private void OnTriggerExit(Collider col)
    {
        if(col.gameObject.tag=="Playertest")
        {
            Gamemanagermain.Instance.speedslowimgtxt.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update () {
        // Refreshed each frame, so the array follows cubes added to or removed from the scene.
        cubes = GameObject.FindGameObjectsWithTag("cube");
    }
}
