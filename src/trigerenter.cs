/*
 * Logs when an object tagged "Playertest" enters or leaves this trigger, and on start shows the
 * red object and hides the green one.
 */
using UnityEngine;

public class trigerenter : MonoBehaviour
{
    public GameObject Redobject;
    public GameObject greenobject;

    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {

            Debug.Log("Player exit");

        }
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {


            Debug.Log("Player enter in trigger");


        }

    }
    // Use this for initialization
    void Start()
    {
        // Neither trigger handler changes these, so only Start sets them.
        Redobject.SetActive(true);
        greenobject.SetActive(false);

    }


    // Update is called once per frame
    void Update()
    {

    }
}
