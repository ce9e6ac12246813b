using UnityEngine;

public class lerp_cam : MonoBehaviour {
	/// <summary>
	/// Set by newcam: while isLerp, the camera moves toward waypoints [i].
	/// </summary>
	public static bool isLerp;
	public static int i;
	public Transform[] waypoints;
	public float speed;

	// Update is called once per frame
	void Update () {
		if (isLerp) {
			transform.position = Vector3.Lerp (transform.position, waypoints [i].position, speed * Time.deltaTime);
		}
	}
}
