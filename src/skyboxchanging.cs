/*
 * Picks one material at random from skyboxes on start and assigns it as the scene's skybox.
 */
using UnityEngine;

public class skyboxchanging : MonoBehaviour {
	public Material[] skyboxes;
	public int SkyboxIndex;
	void Start () {
		// The integer overload excludes the upper bound, so every index is valid; with an empty
		// array the loop never runs.
		SkyboxIndex=Random.Range(0,skyboxes.Length);
		for(int i=0;i<skyboxes.Length;i++)
		{
			if(i==SkyboxIndex)
			{
				RenderSettings.skybox =skyboxes[i];
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
