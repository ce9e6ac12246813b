/*
 * Freezes the car's rigidbody when the player enters this trigger, counts entries in a shared
 * static, then sets a static flag after 0.5 s and unfreezes the car after 0.8 s. Awake resets both
 * statics on load.
 */
using UnityEngine;

public class ParkingManager : MonoBehaviour
{
    [SerializeField]
    private RCC_CarControllerV3 rcc;

    [SerializeField]
    private GameObject dropenemy;



    public static int count = 0;

    public static bool iscivilianwalk = false;
	void Awake () {
	   // Statics outlive scene reloads, so they are reset here.
	   count = 0;
	  iscivilianwalk= false;
      }

    private void civilianwalk()
    {
        iscivilianwalk = true;
    }

  
      void OnTriggerEnter(Collider other)
      {


          if (other.gameObject.tag == "Player")
          {


              rcc.GetComponent<Rigidbody>().isKinematic = true;
              count++;

              Invoke("civilianwalk", 0.5f);
              Invoke("stop", 0.8f);

              
            
          }
          
          
      }

      void OnTriggerExit(Collider other)
      {
          if (other.gameObject.tag == "Player")
          {
              
          }
      }
      public void stop()
      {
          rcc.GetComponent<Rigidbody>().isKinematic = false;
          CancelInvoke("stop");
      }

      void OnTriggerStay(Collider other)
      {
          if (other.gameObject.tag == "Player")
          {
             
          
                  // Optional reference; skipped when left unassigned.
                  if (dropenemy != null)
                  {
                      dropenemy.SetActive(true);
                  }

              

                  // Queued again on every stay callback; repeats only set the same flag.
                  Invoke("civilianwalk", 0.5f);
              
         
          }


      }



	public void Update () {
	  
	    print("parkingcounter"+count);		
	}
}
