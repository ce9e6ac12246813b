/*
 * Runs a timed camera sequence: it sets lerp_cam to stage 1, switches to stage 2 three seconds
 * later, and one second after that enables CameraToActivate and disables itself.
 */
using UnityEngine;

public class newcam : MonoBehaviour {

	public GameObject CameraToActivate;
		void Start () 
		{
			CameraToActivate.SetActive(false);
			lerp_cam.isLerp = true;
			lerp_cam.i = 1;
			Invoke("lerp2",3);
			
		}

		void lerp2()
		{
			lerp_cam.isLerp = true;
			lerp_cam.i = 2;
			Invoke("last",1);
			
		}
	
	void last()
	{	
		CameraToActivate.SetActive(true);
		this.gameObject.SetActive(false);

	}
		
	// Update is called once per frame
	void Update () {
	
	}
}
