/*
 * Runs one timed gameplay level. Start reads the chosen level number and sets the countdown, the
 * objective text and which of the three level objects is active, then waits for the start panel's
 * play button. Update counts the timer down only while play is running and the time scale is 1,
 * and fails the level once when it reaches zero. A Player-tagged object entering this object's
 * trigger completes the level instead. Pause, fail and complete each stop the timer, freeze time
 * and mute audio, and the restart and navigation handlers restore time and volume.
 */
using UnityEngine;
using UnityEngine.UI;

public class manager : MonoBehaviour {

	static manager instance;
	public GameObject Startpanelinstrctn;
	public GameObject levelfailpanel;
	public GameObject levelcompletepanel;
	public GameObject pausepanel;
	public GameObject[] levels;
	public static bool gamewin;
	public float timermain;
	string timeString;

	public Text timermaintext;

	bool isadshow;
	bool timeplay;
	public AudioSource airportnew;

	public GameObject controlpanel;
	

	public Animator anim;

	public UnityEngine.UI.Text objective;
	
	void Start()
	{
		timeplay=false;
		controlpanel.SetActive (false);
		anim=Startpanelinstrctn.GetComponent<Animator>();
		// Only level numbers 3, 10, 4 and 5 are handled; for any other value timermain keeps
		// whatever value it already had and no level object is switched.
		if(Levelsslection.LevelSelected==3 || Levelsslection.LevelSelected==10)
		{
			timermain = 120;
			objective.text="Drop People from Airport TO City Bus Stand";
			print ("level slected jnb");
			Startpanelinstrctn.SetActive(true);
			levels[0].SetActive(true);
			levels[1].SetActive(false);
			levels[2].SetActive(false);
		}

		if(Levelsslection.LevelSelected==4)
		{
			timermain = 150;
			objective.text="Pick Passengers from the City Bus Stops";
			print ("level slected jnb");
			Startpanelinstrctn.SetActive(true);
			levels[1].SetActive(true);
			levels[0].SetActive(false);
			levels[2].SetActive(false);
		}
			if(Levelsslection.LevelSelected==5)
		{
			timermain = 160;
			objective.text="drop Passengers from the City to other City Airplane";
			print ("level slected jnb");
			Startpanelinstrctn.SetActive(true);
			levels[1].SetActive(false);
			levels[0].SetActive(false);
			levels[2].SetActive(true);
		}
		

	}

	/// <summary>
	/// Splits whole seconds into zero-padded minutes and seconds, e.g. 125 gives m=2 and s=5, so
	/// "02:05". Minutes are not capped, so 6000 gives "100:00".
	/// </summary>
	public string GetTimeString(int timeTkn)
	{
	
		// Using modulo (%) to calculate the remainder (value left over) when dividing 
		int m = (timeTkn / 60);
		int s = (timeTkn % 60);
		
		// The if statements cause a 0 to be placed before the number if it is lower then ten. 
		if (s <10 && m<10)
		{
			timeString = ("0" + m.ToString() + ":0" + s.ToString());
			
		}
		else if(s >9 && m<10)
		{
			timeString = ("0" + m.ToString() + ":" + s.ToString());
		}
		else if(s <10 && m>9)
		{
			timeString = (m.ToString() + ":0" + s.ToString());
		}
		else 
		{
			timeString = (m.ToString() + ":"+ s.ToString());
		}
		
		return timeString;
	}

	public void onbackbtninxtrct()
	{
		Application.LoadLevel(2);
		Time.timeScale=1;
	}	

	public void playbtninstrct()
	{
		timeplay=true;
		anim.Play("swipout");
		// Invoke runs on scaled time, and timeScale is set to 1 below, so the panel hides 1.2
		// seconds after the swipe-out animation starts.
		Invoke("panelfalse",1.2f);
		airportnew.Play();
		controlpanel.SetActive (true);
		Time.timeScale=1;
	}

	void panelfalse()
	{
		Startpanelinstrctn.SetActive(false);	
	}
	void Update()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// Checking timeScale keeps the countdown frozen while pause, fail or complete has set it
		// to 0.
		if(timeplay && Time.timeScale==1)
		{
		timermain -= Time.deltaTime; 
		timermaintext.text = string.Format("{00:00}", timermain);
		timermaintext.text = GetTimeString((int)timermain);

		// isadshow makes the fail path run only once; ontimerstop then pins the timer at zero.
		if(timermain<=0 && !isadshow)
		{
			onlevelfail();
			
			ontimerstop();
			
			isadshow = true;
		}
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			col.gameObject.GetComponent<Rigidbody>().isKinematic=true;
			onlevelcomplete();
			levelcompletepanel.SetActive(true);
			Time.timeScale=0;

		}
	}

	public void ontimerstop()
	{
		timermain=0;
	}
	
	public void onlevelcomplete()
	{
				timeplay=false;
				controlpanel.SetActive (false);
				PlayerPrefs.SetInt("loadlevel",0);
					 if(PlayerPrefs.GetInt("Removeads",0)==0)
					 {
						 AdsManager.Instance.Levelcomplete();
						 AdsManager.Instance.hideBannerD();
						 AdsManager.Instance.showBanner();
					 }
					 Time.timeScale=0;
					 AudioListener.volume=0;
					
			
			

			// Unlocks only the next level in order. For example, with Unlocked at 3, finishing
			// level 4 sets it to 4, while replaying level 2 changes nothing.
			if(Levelsslection.LevelSelected==PlayerPrefs.GetInt("Unlocked",0)+1)
			{
				PlayerPrefs.SetInt("Unlocked",PlayerPrefs.GetInt("Unlocked",0)+1);
			}

		
	}

	public void onlevelfail()
	{
		timeplay=false;
	
		// A stored Removeads of 0, which is also the default when the key is absent, means the ad
		// calls run.
		if(PlayerPrefs.GetInt("Removeads",0)==0)
		{
		AdsManager.Instance.levelfailed();
		AdsManager.Instance.hideBannerD();
		AdsManager.Instance.showBanner();

		}
		
		levelfailpanel.SetActive(true);
		Time.timeScale=0;
		controlpanel.SetActive (false);
		AudioListener.volume=0;
		}

	public void onRestart()
	{	
		levelfailpanel.SetActive(false);
		Application.LoadLevel (Application.loadedLevel);
		AudioListener.volume=1;
		Time.timeScale=1;
	}

	public void onrestartlvlfail()
	{	
		levelfailpanel.SetActive(false);
		Application.LoadLevel (4);
		Time.timeScale=1;
	
		AudioListener.volume=1;
	}
	
	public void onRestartpausepanel()
	{
		pausepanel.SetActive(false);
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale=1;
		AudioListener.volume=1;
	}

	public void onmainmenu()
	{
		AdsManager.Instance.ShowInterstitail(); 
		PlayerPrefs.SetInt("inters",1);
		Application.LoadLevel (1);
		Time.timeScale=1;
		AudioListener.volume=1;
	}
	
	public void onnextlevel()
	{


		Application.LoadLevel (2);
		Time.timeScale=1;
		AudioListener.volume=1;
		PlayerPrefs.SetInt("inters",0);
	}

	public void onpause()
	{
		timeplay=false;
		pausepanel.SetActive (true);
		if(PlayerPrefs.GetInt("Removeads",0)==0)
		{
		AdsManager.Instance.Levelcomplete();
		AdsManager.Instance.hideBannerD();
		AdsManager.Instance.showBanner();
		}
		
		Time.timeScale=0;
		AudioListener.volume=0;
	}

	public void onresume()
	{
		// Setting timeplay back lets Update continue counting from where onpause left the timer.
		timeplay=true;
		pausepanel.SetActive (false);
		Time.timeScale=1;
		AdsManager.Instance.hideBanner();
		AdsManager.Instance.showBannerD();
		
		AudioListener.volume=1;
	}

	public static manager Instance
	{
		get
		{
			return instance;
		}
	}


}
