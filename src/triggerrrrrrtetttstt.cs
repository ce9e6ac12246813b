using UnityEngine;

public class triggerrrrrrtetttstt : MonoBehaviour {
    public GameObject grandChild;
    public GameObject grandChild1;
    public UnityEngine.UI.Text counts;

    /// <summary>
    /// Static, so every instance shares one count; each instance's Start resets it to 0.
    /// </summary>
    public static  int counter;
    public float timer;


    public GameObject[] cubes;
    public AudioClip planeairportnear;
    public AudioSource planesource;

    // Use this for initialization
    void Start()
    {
        counter = 0;
        // The timer starts at 5, so a hit counts as soon as it has ticked below 5.
        timer = 5f;
        cubes = GameObject.FindGameObjectsWithTag("cube");
        // The object needs at least two children: child 0 shown before the player's hit, child 1
        // after.
        grandChild = gameObject.transform.GetChild(0).gameObject;
        grandChild.SetActive(true);

        grandChild1 = gameObject.transform.GetChild(1).gameObject;
        grandChild1.SetActive(false);
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {
            Debug.Log("Exit");
        }

       

    }

    void OnTriggerEnter(Collider col)
    {

        // Only the plane's first pass counts a hit, and any collider plays the sound; after a hit,
        // timer = 10 blocks another for 5 seconds.
        if (timer < 5 && col.gameObject.tag == "Playertest" && grandChild.activeSelf)
        {
            counter++;
            timer = 10;
        }

        planesource.clip = planeairportnear;
        planesource.Play();

        if (col.gameObject.tag == "Playertest")
        {
            grandChild1.SetActive(true);
            grandChild.SetActive(false);
            Debug.Log("triger is enter");
        }

    }
    // Update is called once per frame
    void Update()
    {
        // Example: two hits with six cube-tagged objects at Start read "2 / 6".
        counts.text = counter + " / " + cubes.Length;
        timer -= Time.deltaTime;
    }
}
