/*
 * Runs one gameplay scene: a singleton set in Awake, a countdown timer, and the button handlers
 * for the pause, quit, fail and complete panels. Start reloads the scene once using the
 * "loadlevel" PlayerPrefs flag, then enables the chosen plane objects and sets the objective text
 * for the selected level. Update counts timermain down, shows it as mm:ss, and calls onlevelfail
 * once when it reaches zero. The handlers share state by setting Time.timeScale,
 * AudioListener.volume and timeplay, and they switch AdsManager banners only while "Removeads" is
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gamemanagermain : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake, so Instance returns null before any Awake has run, and returns the most
	/// recent one if several exist.
	/// </summary>
	private static Gamemanagermain instance;
	public GameObject[] Planes;
	public float timermain;
	string timeString;
	public Text timermaintext;
	public GameObject popupone;
	public Animator anim;
	public GameObject particlesengine;
	public GameObject particlefire;
	public GameObject controlpanel;
	public GameObject leveloneobjects;
	public GameObject leveltwoobjects;
	public GameObject levelthreeobjects;
	public GameObject levelfourobjects;
	public GameObject levelfiveobjects;
	public GameObject levelssixobjects;
	public GameObject levelssevenobjects;
	public GameObject levelseightobjects;
	public GameObject levelsnineobjects;
	public GameObject levelstenobjects;
	public GameObject levelselevenobjects;
	public GameObject levelstwelveobjects;
	public GameObject levelsthirteenobjects;
	public GameObject levelsfourteenobjects;
	public GameObject levelsfifteenobjects;
	public GameObject levelssixteenobjects;
	public GameObject levelsseventeenobjects;
	public GameObject levelseightteenobjects;
	public GameObject levelsnineteenobjects;
	public GameObject levelstwentyteenobjects;
	public GameObject AeroplanePrefab;
	public GameObject Startpanelinstrctn;
	public GameObject levelfailpanel,levelcompletepanel,pausepanel,quitpanel;
	public GameObject trottleupimgtxt,speedslowimgtxt,hitwaypointstxt,tiltbackimgtxt,brakeholdtxt,trotlespeedupimg,trottlehandupsimg,lowalitude;
	public AudioClip airportsound;
	public AudioSource airportnew;
	public GameObject planeone;
	public GameObject planetwo;
	public GameObject camraone;
	public GameObject camratwo;
	public GameObject loadingscreengm;
	bool isadshow;
	bool timeplay;
	public static Gamemanagermain Instance {
        get { return instance; }
    }
	void Awake() {
	    instance = this;
	}

	// Use this for initialization
	void Start () {
		// The flag is set to 1 after the reload call, so the reloaded scene skips this branch
		// instead of reloading forever. onlevelfail and onlevelcomplete set it back to 0, so the
		// next entry reloads again.
		if (PlayerPrefs.GetInt ("loadlevel") == 0) { // as it is a secondary scene that will be loaded after the first one i integrated load level here
			Application.LoadLevel (Application.loadedLevel);
			PlayerPrefs.SetInt ("loadlevel",1); // a variable that is assigned to check whether it as been loaded or not
		}
		timeplay = false;
		AdsManager.Instance.hideBanner();
		AdsManager.Instance.hideBannerD();
		AdsManager.Instance.showBannerD();
		bar = gameObject.GetComponent<Scrollbar>();
		anim = Startpanelinstrctn.GetComponent<Animator> ();
		// Two entries are enabled and all others disabled: with currentplane 1, indices 1 and 4
		// become active.
		for (int i = 0; i < Planes.Length; i++) {
			if (i == Levelsslection.currentplane || i== Levelsslection.currentplane+3) {
				Planes [i].SetActive (true);
				print("called?");
			} 
			else {
				Planes [i].SetActive (false);
				print("called?");
			}	
		}
		levelfailpanel.SetActive (false);

		// Level 1 keeps the scene's own objective text and shows cube. Levels 2 and 6–9 replace
		// the text and hide cube. Any other level leaves the text, cube and Startpanelinstrctn as
		// they are.
		if (Levelsslection.LevelSelected == 1) {
			print("level slected jnb");
			Startpanelinstrctn.SetActive (true);
			cube.SetActive(true);
		}
		if (Levelsslection.LevelSelected == 2){
			print ("level slected jnb");
			objective.text = "Take Off the Airplane and pass through the rings";
			Startpanelinstrctn.SetActive (true);
			cube.SetActive(false);
		}
		if(Levelsslection.LevelSelected==6){
			print ("level slected jnb");
			objective.text = "Shift Passengers to other Airport and pass through the rings that show path to next Airport";
			Startpanelinstrctn.SetActive (true);
			cube.SetActive(false);
		}
		if(Levelsslection.LevelSelected==7){
			print ("level slected jnb");
			objective.text = "Bring Back the Passengers to Home Airport and Pass throught the rings";
			Startpanelinstrctn.SetActive (true);
			cube.SetActive(false);
		}
		if(Levelsslection.LevelSelected==8){
			print ("level slected jnb");
			objective.text = "Shift Passengers to other Airport and pass through the rings that show path to next Airport";
			Startpanelinstrctn.SetActive (true);
			cube.SetActive(false);
		}
		if(Levelsslection.LevelSelected==9){
			print ("level slected jnb");
			objective.text = "Bring Back the Passengers to Home Airport and Pass throught the rings";
			Startpanelinstrctn.SetActive (true);
			cube.SetActive(false);
		}
	}
	/// <summary>
	/// Invoke runs on scaled time, so panelfalse fires 1.2 seconds later only because timeScale is
	/// set back to 1 in this same call.
	/// </summary>
	public void playbtninstrct () {
		timeplay=true;
		anim.Play ("swipout");
		Invoke ("panelfalse",1.2f);
		airportnew.Play ();
		controlpanel.SetActive (true);
		Time.timeScale = 1;
	}
	void panelfalse(){
		Startpanelinstrctn.SetActive (false);
	}
	public void onbackbtninxtrct(){
		Application.LoadLevel (2);
		Time.timeScale = 1;
	}
	/// <summary>
	/// timeScale ends at 0 on both paths. Update only counts down while timeScale is 1, so the
	/// timer stays frozen even when the ads branch is skipped and timeplay is still true.
	/// </summary>
	public void onlevelfail(){
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			timeplay = false;
			AdsManager.Instance.levelfailed ();
			AdsManager.Instance.hideBannerD ();
			AdsManager.Instance.showBanner ();
			Time.timeScale = 0f;
		}
		PlayerPrefs.SetInt ("loadlevel",0); // as soon as the levels get failed the it the indicator is assigned back to zero so that it can be loaded agiin...
		levelfailpanel.SetActive (true);
		Time.timeScale = 0;
		controlpanel.SetActive (false);
		AudioListener.volume = 0;
	}
	public void onRestart(){
		levelfailpanel.SetActive (false);
		Application.LoadLevel (Application.loadedLevel);
		AudioListener.volume = 1;
		Time.timeScale = 1;
	}
	/// <summary>
	/// Loads scene index 3 rather than reloading the current scene as onRestart does.
	/// </summary>
	public void onrestartlvlfail(){
		levelfailpanel.SetActive (false);
		Application.LoadLevel (3);
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}
	public void onRestartpausepanel(){
		pausepanel.SetActive (false);
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowInterstitail();
	}
	public void onmainmenu(){
		AdsManager.Instance.ShowInterstitail();
		// "inters" is 1 after leaving through the main menu and 0 after onnextlevel; only the
		// writes appear here.
		PlayerPrefs.SetInt ("inters", 1);
		Application.LoadLevel (1);
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}
	public void onnextlevel(){
		Application.LoadLevel (2);
		PlayerPrefs.SetInt ("inters", 0);
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}
	public void onpause(){
		pausepanel.SetActive (true);
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.hideBannerD ();
			AdsManager.Instance.showBanner ();
			Time.timeScale = 0f;
		}
		Time.timeScale = 0;
		timeplay=false;
		AudioListener.volume = 0;
	}
	public void onresume(){
		pausepanel.SetActive (false);
		Time.timeScale = 1;
		AdsManager.Instance.hideBanner ();
		AdsManager.Instance.showBannerD ();
		AudioListener.volume = 1;
		timeplay = true;
	}
	public void onquit(){
		quitpanel.SetActive (true);
		Time.timeScale = 0;
		AudioListener.volume = 0;
	}
	public void onyes(){
		Application.Quit ();
	}
	public void onno(){
		Time.timeScale = 1;
		AudioListener.volume = 1;
		quitpanel.SetActive (false);
	}
	/// <summary>
	/// Awards a fixed 1000 coins and may unlock the next level.
	/// </summary>
	public void onlevelcomplete(){
		timeplay = false;
		PlayerPrefs.SetInt ("coins",PlayerPrefs.GetInt("coins")+1000); //the amount of coins added is 1000 fixed
		PlayerPrefs.SetInt ("loadlevel", 0);
		controlpanel.SetActive (false);
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.Levelcomplete ();
			AdsManager.Instance.hideBannerD ();
			AdsManager.Instance.showBanner ();
			Time.timeScale = 0f;
		}
		// Unlocks only when the played level is the first locked one: with Unlocked 4, finishing
		// level 5 sets 5, while replaying level 3 changes nothing.
		if (Levelsslection.LevelSelected == PlayerPrefs.GetInt ("Unlocked", 0) + 1) {
			PlayerPrefs.SetInt ("Unlocked", PlayerPrefs.GetInt ("Unlocked", 0) + 1);
		}
		Time.timeScale = 0;
		AudioListener.volume = 0;
	}

	public void onrateus(){
	}
	/// <summary>
	/// Whole minutes come from integer division and seconds from the remainder; each is zero-padded
	/// to two digits when below 10. For example, 125 gives 2 and 5, so "02:05", and 754 gives
	/// "12:34".
	/// </summary>
	public string GetTimeString(int timeTkn)
	{
		int minutes = timeTkn / 60;

		int seconds = timeTkn % 60;
		if (seconds < 10 && minutes < 10)
		{
			timeString = "0"+minutes.ToString() + ":0" + seconds.ToString();

		}
		else if (seconds>9 && minutes<10)
		{
			timeString = "0" + minutes.ToString() + ":" + seconds.ToString();
		}
		else if (seconds < 10 && minutes > 9)
		{
			timeString = minutes.ToString()+":0" + seconds.ToString();
		}
		else
		{
			timeString = minutes.ToString() + ":" + seconds.ToString();
		}
		return timeString;
	}
	public void ontimerstop(){
		timermain = 0;
	}
	void Update () {		
		// Set every frame so the device screen does not dim during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Both timeplay and a timeScale of exactly 1 must hold, so a paused game or an open panel
		// stops the countdown.
		if (timeplay) { // the timer has to stop when the reached the parking or level has been finished
			if (Time.timeScale == 1) {
				timermain -= Time.deltaTime;
			}
		}
		timermaintext.text = string.Format ("{00:00}",timermain);
		timermaintext.text = GetTimeString ((int)timermain);
		// isadshow makes this fire once, even if timermain stays at or below zero in later frames.
		// ontimerstop resets the value to 0, so the display reads 00:00.
		if (timermain <= 0 && !isadshow) {
			onlevelfail ();
			ontimerstop ();
			isadshow = true;
		}
	}
	public GameObject cube;
	public Text objective;
	public GameObject camerastone,camerastone1;
	Scrollbar bar;
}
