using UnityEngine;

public class activecontrols : MonoBehaviour {
    public GameObject canvas;
    public Camera cam;
    public GameObject passangers;
    // Use this for initialization
    void Start () {
        // Level 6 hides the controls at start; on every level they appear after 5 seconds.
        if(Levelsslection.LevelSelected==6)
        {
            canvas.SetActive(false);
        }
        Invoke("controlsActive", 5f);
    }

    // Update is called once per frame
    void Update () {
	
	}

    void controlsActive()
    {
        canvas.SetActive(true);
        passangers.SetActive(false);
    }
}
