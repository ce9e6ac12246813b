/*
 * Pulses four lights: they start dim at 0.6, go to 3 once a second has passed, and drop back to
 * 0.6 at two seconds, when the timer restarts.
 */
using UnityEngine;

    public class lightstimer : MonoBehaviour
{
    public Light[] lights;
    public float timerlight;

    // Use this for initialization
    void Start()
    {
        // Indices 0 to 3 are set directly, so the array needs at least four lights.
        lights[0].intensity = 0.6f;
        lights[1].intensity = 0.6f;
        lights[2].intensity = 0.6f;
        lights[3].intensity = 0.6f;
    }

    // Update is called once per frame
    void Update()
    {
        timerlight += Time.deltaTime;
        foreach (Light light in lights)
        {
            // Between 1 and 2 seconds only this check passes; past 2 both pass and the second one
            // wins.
            if (timerlight > 1f)
            {
                lights[0].intensity = 3f;
                lights[1].intensity = 3f;
                lights[2].intensity = 3f;
                lights[3].intensity = 3f;
            }
            if (timerlight > 2)
            {
                lights[0].intensity = 0.6f;
                lights[1].intensity = 0.6f;
                lights[2].intensity = 0.6f;
                lights[3].intensity = 0.6f;
                timerlight = 0;
            }
        }
    }


}
