/*
 * Drives the main menu. Start switches to the main-menu banner; buttons open or close the
 * settings, credits and achievement panels, open store and policy pages in the browser, or load
 * the "LevelsMenu" scene. Escape shows the quit confirmation, which pauses the game by setting
 * timeScale to 0. onno or a second Escape hides the confirmation again and sets timeScale back to
 * 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Mainmenu : MonoBehaviour
{
    public GameObject quitpanel;
    public GameObject settingsdailog;
    public GameObject creditdailog;
    public GameObject achivementpanel;

    public GameObject mainmenu;

    public void OnPlay()
    {
        // SceneManager.LoadScene by name finishes on a later frame, so the banner calls below
        // still run in this scene.
        SceneManager.LoadScene("LevelsMenu");
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.showBannerD();
    }
    public void achive()
    {
        achivementpanel.SetActive(true);
        mainmenu.SetActive(false);
        // The achievement panel closes itself after 5 seconds. Closing it by hand goes through
        // closeachive, which cancels the pending Invoke so it does not run a second time.
        Invoke("closeachive", 5);
    }
    public void closeachive()
    {
        achivementpanel.SetActive(false);
        mainmenu.SetActive(true);
        CancelInvoke("closeachive");
    }
    public void onyes()
    {
        Application.Quit();
    }
    public void onno()
    {
        quitpanel.SetActive(false);
        Time.timeScale = 1;

    }
    public void onrateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=com.example.flightsim");

    }

    public void onprivacypolicy()
    {
        Application.OpenURL("https://sites.google.com/view/exampleprivacy");

    }
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");

    }

    void Start()
    {
		AdsManager.Instance.hideBanner();
        AdsManager.Instance.hideBannerD();
        AdsManager.Instance.showBanner();
    }


    public void settings()
    {
        settingsdailog.SetActive(true);

    }
    public void closesetting()
    {
        settingsdailog.SetActive(false);

    }
    public void creditpage()
    {
        creditdailog.SetActive(true);

    }
    public void closecreditpage()
    {
        creditdailog.SetActive(false);

    }
    // Update is called once per frame
    void Update()
    {
        // The second branch also sets AudioListener.volume back to 1, which onno does not do.
        if (Input.GetKeyDown(KeyCode.Escape) && !quitpanel.activeSelf)
        {
            quit();

        }
        else if (Input.GetKeyDown(KeyCode.Escape) && quitpanel.activeSelf)
        {
            quitpanel.SetActive(false);
            Time.timeScale = 1;
            AudioListener.volume = 1;

        }

    }





    public void quit()
    {

        // The quit ad is skipped once "Removeads" is nonzero; a missing key counts as 0.
        if (PlayerPrefs.GetInt("Removeads", 0) == 0)
        {
            AdsManager.Instance.Levelquit();
        }
        quitpanel.SetActive(true);
        Time.timeScale = 0;
    }
}
