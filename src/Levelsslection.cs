/*
 * Runs the level-and-plane selection screen. On Start it reads saved progress ("Unlocked") and
 * coins from PlayerPrefs, shows the first plane and panel, and hides one lock overlay for each
 * cleared level. Buttons then call next/prev to cycle planes, levelobjective and selectbtn(int) to
 * describe and highlight a level, and ButtonClick to store the chosen level in the static
 * LevelSelected and load one of two scenes by build index. Update runs every frame to match the
 * plane lock overlays with the reward and select buttons, and uses shownbtn to carry its result
 * into the next frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Levelsslection : MonoBehaviour
{

    /// <summary>
    /// Set only in Awake, so it holds the most recently awoken Levelsslection and is null before
    /// any has awoken.
    /// </summary>
    static Levelsslection instance;

    public   static Levelsslection Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Awake runs before any Start, so Instance is already set when other objects' Start methods
    /// run.
    /// </summary>
    void Awake()
    {
        instance = this;
    }


    /// <summary>
    /// Set by Update when the current plane's lock overlay is visible; the next frame reads it to
    /// decide whether the reward button may appear.
    /// </summary>
    bool shownbtn;

    /// <summary>
    /// The button number passed to ButtonClick, written only when that level passes its unlock
    /// check; being static, it keeps its value across the scene load that follows.
    /// </summary>
    public static int LevelSelected;
    public GameObject Lockimage;
	

    /// <summary>
    /// Index into Planes of the plane on display; Start resets it to 0, and next, prev and Update
    /// all branch on it.
    /// </summary>
    public static int currentplane;
    public GameObject rewardbtn;
    public GameObject plane1;
    public GameObject plane2;

	/// <summary>
	/// Lock overlay for plane index 2; Lockimage covers plane index 1.
	/// </summary>
	public GameObject Lockimage1;
    /// <summary>
    /// Panels[0] is shown at start and Panels[1] by selectbtn(); bckbtnlvl swaps them back.
    /// </summary>
    public GameObject[] Panels;

 





    public GameObject[] Planes;

    public GameObject loadinglevelsscren;
    public GameObject loadingscreen;

    public GameObject slectbtn;

    public UnityEngine.UI.Text coins;



    void Start()
    {
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.showBannerD();

        // A missing "coins" key reads as 0, so a new player sees "0".
        coins.text = "" + PlayerPrefs.GetInt("coins").ToString();
        currentplane = 0;
        shownbtn = false;

        // The saved plane choice goes back to 0 each time this screen opens.
        PlayerPrefs.SetInt("playPlane", 0);
        // Leaves only Planes[0] active, to match currentplane = 0.
        for (int i = 0; i < Planes.Length; i++)
        {
            if (i == 0)
            {
                Planes[i].SetActive(true);
            }
            else
            {
                Planes[i].SetActive(false);
            }

        
        }
        Panels[0].SetActive(true);
      

        loadinglevelsscren.SetActive(false);



        // Each check hides lock overlay LockedeBtn[k-1] once Unlocked >= k. For example, Unlocked
        // = 3 hides LockedeBtn[0] through [2] and leaves the overlays from index 3 on. LockedeBtn
        // needs an element for every index this reaches, up to 18.
        if (PlayerPrefs.GetInt("Unlocked") >= 1)
        {
            LockedeBtn[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 2)
        {
            LockedeBtn[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 3)
        {
            LockedeBtn[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 4)
        {
            LockedeBtn[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 5)
        {
            LockedeBtn[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 6)
        {
            LockedeBtn[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 7)
        {
            LockedeBtn[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 8)
        {
            LockedeBtn[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 9)
        {
            LockedeBtn[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 10)
        {
            LockedeBtn[9].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 11)
        {
            LockedeBtn[10].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 12)
        {
            LockedeBtn[11].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 13)
        {
            LockedeBtn[12].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 14)
        {
            LockedeBtn[13].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 15)
        {
            LockedeBtn[14].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 16)
        {
            LockedeBtn[15].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 17)
        {
            LockedeBtn[16].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 18)
        {
            LockedeBtn[17].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 19)
        {
            LockedeBtn[18].SetActive(false);
        }
    }
    /// <summary>
    /// Highlight markers for the level buttons; selectbtn(int) leaves exactly one of them active.
    /// </summary>
    public GameObject[] btnn;
    /// <summary>
    /// Hides every marker first, then shows btnn[btn]. An index outside the array throws only after
    /// all markers are already hidden.
    /// </summary>
    public void selectbtn(int btn)
    {
        foreach (GameObject item in btnn)
        {

            item.SetActive(false);
        }

        btnn[btn].SetActive(true);

    }


    public Text objectives;
    public Text requirement;
    public Text reguirtitle;
    /// <summary>
    /// Fills the info texts for index btn. Index k here belongs to ButtonClick level k+1 and uses
    /// the same threshold Unlocked &gt;= k. Index 0 never shows a requirement. For example, btn = 3
    /// with Unlocked = 2 shows "Requirement:" and "First Clear Previous Level". Values outside 0–9
    /// leave all three texts unchanged.
    /// </summary>
    public void levelobjective(int btn)
    {



        if (btn == 0)
        {
            objectives.text = "Take Off the Airplane";
            requirement.text = "";
            reguirtitle.text = "";

        }
        if (btn == 1)
        {
            objectives.text = "Taky Off the Airplane and landing care fully";
            if (PlayerPrefs.GetInt("Unlocked") < 1)
            {
                reguirtitle.text = "Requirement:";
                requirement.text = "First Clear Previous Level";


            }
            else if (PlayerPrefs.GetInt("Unlocked") >= 1)
            {
                requirement.text = "";
                reguirtitle.text = "";
            }
        }
        if (btn == 2)
        {
            objectives.text = "Drive Bus to City Bus station";
            if (PlayerPrefs.GetInt("Unlocked") < 2)
            {
                reguirtitle.text = "Requirement:";
                requirement.text = "First Clear Previous Level";


            }
            else if (PlayerPrefs.GetInt("Unlocked") >= 2)
            {
                requirement.text = "";
                reguirtitle.text = "";
            }
        }
        if (btn == 3)
        {
            objectives.text = "Pick the Passengers From city ";
            if (PlayerPrefs.GetInt("Unlocked") < 3)
            {
                reguirtitle.text = "Requirement:";
                requirement.text = "First Clear Previous Level";

            }
            else if (PlayerPrefs.GetInt("Unlocked") >= 3)
            {
                requirement.text = "";
                reguirtitle.text = "";
            }
        }
        if (btn == 4)
        {
            objectives.text = "Drop Passengers to Airport";
            if (PlayerPrefs.GetInt("Unlocked") < 4)
            {
                reguirtitle.text = "Requirement:";
                requirement.text = "First Clear Previous Level";


            }
            else if (PlayerPrefs.GetInt("Unlocked") >= 4)
            {
                requirement.text = "";
                reguirtitle.text = "";
            }
        }
        if (btn == 5)
        {
            objectives.text = "Take Passangers from one Airport to next City";
            if (PlayerPrefs.GetInt("Unlocked") < 5)
            {
                reguirtitle.text = "Requirement:";
                requirement.text = "First Clear Previous Level";


            }
            else if (PlayerPrefs.GetInt("Unlocked") >= 5)
            {
                requirement.text = "";
                reguirtitle.text = "";
            }
        }
        if (btn == 6)
        {
            objectives.text = "Bring Back the Passangers";
            if (PlayerPrefs.GetInt("Unlocked") < 6)
            {
                reguirtitle.text = "Requirement:";
                requirement.text = "First Clear Previous Level";


            }
            else if (PlayerPrefs.GetInt("Unlocked") >= 6)
            {
                requirement.text = "";
                reguirtitle.text = "";
            }
        }

        if (btn == 7)
        {
            objectives.text = "Take Passangers from one Airport to next City";
            if (PlayerPrefs.GetInt("Unlocked") < 7)
            {
                reguirtitle.text = "Requirement:";
                requirement.text = "First Clear Previous Level";


            }
            else if (PlayerPrefs.GetInt("Unlocked") >= 7)
            {
                requirement.text = "";
                reguirtitle.text = "";
            }
        }
        if (btn == 8)
        {
            objectives.text = "Bring Back the Passangers";
            if (PlayerPrefs.GetInt("Unlocked") < 8)
            {
                reguirtitle.text = "Requirement:";
                requirement.text = "First Clear Previous Level";


            }
            else if (PlayerPrefs.GetInt("Unlocked") >= 8)
            {
                requirement.text = "";
                reguirtitle.text = "";
            }
        }
        if (btn == 9)
        {
            objectives.text = "Drop Passengers to the City Bus Station";
            if (PlayerPrefs.GetInt("Unlocked") < 9)
            {
                reguirtitle.text = "Requirement:";
                requirement.text = "First Clear Previous Level";


            }
            else if (PlayerPrefs.GetInt("Unlocked") >= 9)
            {
                requirement.text = "";
                reguirtitle.text = "";
            }
        }
    }

    /// <summary>
    /// Levels are numbered 1–10, and level k opens once Unlocked &gt;= k-1, so level 1 is always
    /// open. Levels 1, 2, 6, 7, 8 and 9 show loadinglevelsscren and load build index 3; levels 3,
    /// 4, 5 and 10 show loadingscreen and load build index 4. For example, btnname 4 with Unlocked
    /// = 3 loads scene 4. A locked level loads nothing.
    /// </summary>
    public void ButtonClick(int btnname)
    {
		if ((btnname == 1)||(btnname == 2 && PlayerPrefs.GetInt("Unlocked") >= 1)||(btnname == 6 && PlayerPrefs.GetInt("Unlocked") >= 5)||(btnname == 7 && PlayerPrefs.GetInt("Unlocked") >= 6)||(btnname == 8 && PlayerPrefs.GetInt("Unlocked") >= 7)||(btnname == 9 && PlayerPrefs.GetInt("Unlocked") >= 8))
        {
            // LevelSelected is written before the load, so the static value is already set when
            // the new scene starts.
            LevelSelected = btnname;
            loadinglevelsscren.SetActive(true);
            Application.LoadLevel(3);
        }
		if ((btnname == 3 && PlayerPrefs.GetInt("Unlocked") >= 2)||(btnname == 4 && PlayerPrefs.GetInt("Unlocked") >= 3)||(btnname == 5 && PlayerPrefs.GetInt("Unlocked") >= 4)||(btnname == 10 && PlayerPrefs.GetInt("Unlocked") >= 9))
        {
            LevelSelected = btnname;
            loadingscreen.SetActive(true);
            Application.LoadLevel(4);
        }
      



        // This ad block runs on every click, including locked levels, unless "Removeads" is
        // nonzero. "inters" picks between the two ad calls, and any value other than 0 or 1 shows
        // neither.
        if (PlayerPrefs.GetInt("Removeads", 0) == 0)
        {
            if (PlayerPrefs.GetInt("inters") == 0)
            {
                AdsManager.Instance.ShowInterstitail();
            }
            if (PlayerPrefs.GetInt("inters") == 1)
            {
                AdsManager.Instance.showUnity();
            }
        }



    }











    /// <summary>
    /// Reverses selectbtn() and refreshes the banner the same way.
    /// </summary>
    public void bckbtnlvl()
    {
        
        Panels[0].SetActive(true);
        Panels[1].SetActive(false);
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.showBannerD();
    }

    /// <summary>
    /// Moves forward one plane and wraps to 0 after the last index, then activates only that plane.
    /// Plane 1's overlay clears when Unlocked &gt;= 2 and coins &gt;= 2000, and plane 2's when
    /// Unlocked &gt;= 5 and coins &gt;= 4000. Coins are only checked here, never spent.
    /// </summary>
    public void next()
    {
        if (currentplane >= Planes.Length - 1)
        {
            currentplane = 0;
        }
        else
        {
            currentplane++;
        }


        for (int i = 0; i < Planes.Length; i++)
        {
            if (i == currentplane)
            {
                Planes[i].SetActive(true);
            }
            else
            {
                Planes[i].SetActive(false);
            }
        }

        // Plane 0 gets no check here; Update clears Lockimage for it every frame.
        if (currentplane == 1)
        {
            if (PlayerPrefs.GetInt("Unlocked") >= 2 && PlayerPrefs.GetInt("coins") >= 2000)
            {
                Lockimage.SetActive(false);

            }
            else
            {
                Lockimage.SetActive(true);

            }
        }
        else if (currentplane == 2)
        {
            if (PlayerPrefs.GetInt("Unlocked") >= 5 && PlayerPrefs.GetInt("coins") >= 4000)
            {
                Lockimage1.SetActive(false);

            }
            else
            {
                Lockimage1.SetActive(true);

            }
        }


    }

    /// <summary>
    /// Moving back from 0 wraps to the fixed index 2. With three Planes this mirrors next: next
    /// from 2 gives 0, and prev from 0 gives 2.
    /// </summary>
    public void prev()
    {
        if (currentplane == 0)
        {
            currentplane = 2;
        }
        else
        {
            currentplane--;
        }


        // The lock checks below are the same as in next, so both directions show the same overlay
        // for a given plane.
        for (int i = 0; i < Planes.Length; i++)
        {
            if (i == currentplane)
            {
                Planes[i].SetActive(true);
            }
            else
            {
                Planes[i].SetActive(false);
            }
        }
        if (currentplane == 1)
        {
            if (PlayerPrefs.GetInt("Unlocked") >= 2 && PlayerPrefs.GetInt("coins") >= 2000)
            {
                Lockimage.SetActive(false);

            }
            else
            {
                Lockimage.SetActive(true);

            }
        }
        else if (currentplane == 2)
        {
            if (PlayerPrefs.GetInt("Unlocked") >= 5 && PlayerPrefs.GetInt("coins") >= 4000)
            {
                Lockimage1.SetActive(false);

            }
            else
            {
                Lockimage1.SetActive(true);

            }
        }

    }

    /// <summary>
    /// The overload without an argument switches from the level panel to Panels[1].
    /// </summary>
    public void selectbtn()
    {
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.showBannerD();
        Panels[1].SetActive(true);
        Panels[0].SetActive(false);
    }



    /// <summary>
    /// Loads build index 1 and sets timeScale back to 1, so the next scene runs at normal speed
    /// even if time was paused.
    /// </summary>
    public void back()
    {
        Application.LoadLevel(1);
        Time.timeScale = 1;
    }


    /// <summary>
    /// Lock overlays for the level buttons, assigned in the Inspector; Start hides them by saved
    /// progress.
    /// </summary>
    [SerializeField] GameObject[] LockedeBtn;
    // Update is called once per frame
    void Update()
    {
        // Logs progress, plane choice and currentplane every frame.
        print(PlayerPrefs.GetInt("Unlocked"));
        print(PlayerPrefs.GetInt("playPlane", 0));

        // The reward button appears only when the previous frame found the current plane locked
        // and Advertisement.IsReady() is true; otherwise it is hidden.
        if (shownbtn)
        {

            if (Advertisement.IsReady())
            {
                rewardbtn.SetActive(true);
            }
            else
            {
                rewardbtn.SetActive(false);
            }
        }
        else
        {
            rewardbtn.SetActive(false);
        }


        print("currentplane  " + currentplane);
        // Plane 0 is never locked. Clearing Lockimage here means the check below, which reads
        // Lockimage for plane 0, always takes the unlocked branch.
        if (currentplane == 0)
        {
            Lockimage.SetActive(false);
        }
        // Plane 1's select button follows Lockimage, plane 2's follows Lockimage1.
        if (currentplane == 2 ? Lockimage1.activeSelf : Lockimage.activeSelf)
        {

            // Locked plane: hide the select button, flag shownbtn for the next frame, and show
            // plane1 or plane2 to match the current index.
            shownbtn = true;
            slectbtn.SetActive(false);
            if (currentplane == 1)
            {

                plane1.SetActive(true);
                plane2.SetActive(false);
            }
            else if (currentplane == 2)
            {

                plane1.SetActive(false);
                plane2.SetActive(true);
            }
        }
        else
        {
            // Unlocked plane: show the select button, keep the reward button hidden on the next
            // frame, and hide both plane1 and plane2.
            slectbtn.SetActive(true);
            shownbtn = false;
            plane1.SetActive(false);
            plane2.SetActive(false);
        }
    }

    /// <summary>
    /// Hands the reward request to AdsManager; any unlock after the ad happens outside this class.
    /// </summary>
    public void callrewared()
    {
        AdsManager.Instance.rewardedairplane();
    }
}
