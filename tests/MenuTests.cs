/*
 * Drives the main menu and the level menu and asserts their panels, stored settings, scene
 * requests and ad calls. Tests build a menu scene, run a frame so its start-up runs, then call
 * button handlers or press keys and read panel visibility, Time.timeScale, PlayerPrefs,
 * Engine.SceneAsked and the lines counted by Lines. "Unlocked" and "coins" set in PlayerPrefs
 * decide which levels load, which lock markers show, which achievement buttons respond and which
 * aircraft are open. Advertisement.ready decides whether the reward button appears for a locked
 * aircraft.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// Scenes 1 and 2: the main menu, achievements, sound, the level list and the aircraft picker.
/// </summary>
public class MenuTests : SceneTest
{
    [Fact]
    public void MainMenuOpensAndClosesItsPanelsAndQuitPrompt()
    {
        Mainmenu menu = new MainMenuScene().menu;
        Engine.Frame(0.1f);

        // Opening achievements hides the main menu, and after 5 s of frames the panel closes and
        // the menu returns.
        menu.achive();
        Engine.Frame(0.1f);
        Assert.True(menu.achivementpanel.activeSelf);
        Assert.False(menu.mainmenu.activeSelf);
        Engine.Frame(5);
        Assert.False(menu.achivementpanel.activeSelf);
        Assert.True(menu.mainmenu.activeSelf);

        // Settings and credits open and close independently, so both can be open at once.
        menu.settings();
        menu.creditpage();
        Assert.True(menu.settingsdailog.activeSelf && menu.creditdailog.activeSelf);
        menu.closesetting();
        menu.closecreditpage();
        Assert.False(menu.settingsdailog.activeSelf || menu.creditdailog.activeSelf);

        // Escape toggles the quit panel: the first press opens it, stops time and writes one quit
        // ad line; the second closes it and restores time, as does the quit button followed by no.
        Engine.Press(KeyCode.Escape);
        Engine.Frame(0.1f);
        Assert.True(menu.quitpanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Lines("AdsManager.Levelquit"));
        Engine.Press(KeyCode.Escape);
        Engine.Frame(0.1f);
        Assert.False(menu.quitpanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        menu.quit();
        menu.onno();
        Assert.False(menu.quitpanel.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // Each of the three link buttons writes its address once.
        menu.onrateus();
        menu.onprivacypolicy();
        menu.more();
        Assert.Equal(1, Lines("https://play.google.com/store/apps/developer?id=com.example.flightsim"));
        Assert.Equal(1, Lines("https://sites.google.com/view/exampleprivacy"));
        Assert.Equal(1, Lines("https://play.google.com/store/apps/developer?id=Example+Studio"));
        menu.onyes();
        Assert.True(Engine.QuitAsked);
        // Play asks for the level menu by scene name, not by index.
        menu.OnPlay();
        Assert.Equal("LevelsMenu", Engine.SceneAsked);
    }

    [Fact]
    public void AchievementsPanelClosesAfterFiveSecondsOfRunningTimeOnly()
    {
        Mainmenu menu = new MainMenuScene().menu;
        Engine.Frame(0.1f);
        menu.achive();
        // At time scale 0, ten seconds of frames do not close the panel; the 5 s count only
        // advances while time runs.
        Time.timeScale = 0;
        Engine.Frame(10);
        Assert.True(menu.achivementpanel.activeSelf);
        Time.timeScale = 1;
        Engine.Frame(5);
        Assert.False(menu.achivementpanel.activeSelf);

        // Closing early cancels the timer, so reopening gets its own full 5 s.
        menu.achive();
        Engine.Frame(3);
        menu.closeachive();
        menu.achive();
        Engine.Frame(3);
        Assert.True(menu.achivementpanel.activeSelf);
    }

    [Fact]
    public void AchievementButtonsStopBeingInteractableAsUnlockedGrows()
    {
        // With "Unlocked" at 2 the first three of seven achievement buttons already refuse clicks;
        // at 5 all of them do.
        PlayerPrefs.SetInt("Unlocked", 2);
        ach achievements = new MainMenuScene().achievements;
        Engine.Frame(0.1f);
        Assert.Equal(new[] { false, false, false, true, true, true, true }, achievements.achivmentbuttons.Select(b => b.interactable));

        PlayerPrefs.SetInt("Unlocked", 5);
        achievements = new MainMenuScene().achievements;
        Engine.Frame(0.1f);
        Assert.All(achievements.achivmentbuttons, b => Assert.False(b.interactable));
    }

    [Fact]
    public void SoundAppliesSavedStateAndClickFlipsBoth()
    {
        // Saved strings choose the buttons: "Sound" muted shows the mute button, "Music" enabled
        // shows the music button, and the volume stays at 1.
        PlayerPrefs.SetString("Sound", "muted");
        PlayerPrefs.SetString("Music", "enabled");
        mutesounds sounds = new MainMenuScene().sounds;
        Engine.Frame(0.1f);
        Assert.True(sounds.muteButton.activeSelf);
        Assert.False(sounds.enableButton.activeSelf);
        Assert.True(sounds.musicenableButton.activeSelf);
        Assert.Equal(1, AudioListener.volume);

        // Each click flips both stored strings and the listener volume, and a second click
        // restores all three.
        sounds.onClick();
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("enabled", PlayerPrefs.GetString("Sound"));
        Assert.Equal("muted", PlayerPrefs.GetString("Music"));
        Assert.True(sounds.musicbtn.activeSelf);
        sounds.onClick();
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal("muted", PlayerPrefs.GetString("Sound"));
        Assert.Equal("enabled", PlayerPrefs.GetString("Music"));
    }

    [Fact]
    public void LevelListShowsProgressAndLoadsAnOpenLevel()
    {
        // With "Unlocked" at 3 the first three lock markers are hidden and the fourth shown; the
        // coin label shows the stored 1500.
        PlayerPrefs.SetInt("Unlocked", 3);
        PlayerPrefs.SetInt("coins", 1500);
        LevelsMenuScene scene = new LevelsMenuScene();
        Levelsslection levels = scene.levels;
        Engine.Frame(0.1f);
        Assert.Equal("1500", levels.coins.text);
        Assert.Equal(new[] { false, false, false, true }, scene.lockedButtons.Take(4).Select(b => b.activeSelf));

        levels.selectbtn();
        Assert.True(levels.Panels[1].activeSelf);
        Assert.False(levels.Panels[0].activeSelf);
        // Level 3 shows its objective with an empty requirement; level 4 shows the requirement
        // title and the previous-level requirement.
        levels.levelobjective(3);
        Assert.Equal("Pick the Passengers From city ", levels.objectives.text);
        Assert.Equal("", levels.requirement.text);
        levels.levelobjective(4);
        Assert.Equal("Requirement:", levels.reguirtitle.text);
        Assert.Equal("First Clear Previous Level", levels.requirement.text);
        // With an index, selectbtn leaves only that one of the ten btnn objects active.
        levels.selectbtn(4);
        Assert.Equal(new[] { 4 }, Enumerable.Range(0, 10).Where(i => levels.btnn[i].activeSelf));

        // An open level stores its number, asks for its scene, shows the loading screen and shows
        // one interstitial.
        levels.ButtonClick(4);
        Assert.Equal(4, Levelsslection.LevelSelected);
        Assert.Equal(4, Engine.SceneAsked);
        Assert.True(levels.loadingscreen.activeSelf);
        Assert.Equal(1, Lines("AdsManager.ShowInterstitail"));

        // Back from the level list returns to the first panel; back again asks for scene 1.
        levels.bckbtnlvl();
        Assert.True(levels.Panels[0].activeSelf);
        Assert.False(levels.Panels[1].activeSelf);
        levels.back();
        Assert.Equal(1, Engine.SceneAsked);
    }

    [Fact]
    public void ButtonClickLoadsALevelScenesOnlyOnceTheLevelBeforeIsCleared()
    {
        // id, "Unlocked", the scene asked for (0: none).
        int[,] cases =
        {
            { 1, 0, 3 }, { 2, 0, 0 }, { 2, 1, 3 }, { 3, 1, 0 }, { 3, 2, 4 }, { 4, 3, 4 }, { 5, 3, 0 }, { 5, 4, 4 },
            { 6, 4, 0 }, { 6, 5, 3 }, { 7, 6, 3 }, { 8, 6, 0 }, { 8, 7, 3 }, { 9, 8, 3 }, { 10, 8, 0 }, { 10, 9, 4 },
        };
        // A level loads when "Unlocked" is at least its number minus one: level 3 is refused at 1
        // and loads at 2. Levels 1, 2 and 6 to 9 use scene 3; levels 3, 4, 5 and 10 use scene 4.
        for (int n = 0; n < cases.GetLength(0); n++)
        {
            // Each case starts from a fresh engine and PlayerPrefs.
            Engine.Reset();
            Levelsslection.LevelSelected = 0;
            PlayerPrefs.SetInt("Unlocked", cases[n, 1]);
            new LevelsMenuScene().levels.ButtonClick(cases[n, 0]);
            Assert.Equal(cases[n, 2] == 0 ? null : cases[n, 2], Engine.SceneAsked);
            // A refused click leaves LevelSelected at 0.
            Assert.Equal(cases[n, 2] == 0 ? 0 : cases[n, 0], Levelsslection.LevelSelected);
        }
    }

    [Fact]
    public void ButtonClickAdFollowsIntersAndRemoveads()
    {
        Levelsslection levels = new LevelsMenuScene().levels;
        // With "Unlocked" unset level 2 is refused, yet the interstitial is still shown once.
        levels.ButtonClick(2);
        Assert.Null(Engine.SceneAsked);
        Assert.Equal(1, Lines("AdsManager.ShowInterstitail"));
        // With "inters" at 1 the Unity ad replaces the interstitial; "Removeads" at 1 then
        // suppresses both.
        PlayerPrefs.SetInt("inters", 1);
        levels.ButtonClick(1);
        Assert.Equal(1, Lines("AdsManager.showUnity"));
        PlayerPrefs.SetInt("Removeads", 1);
        levels.ButtonClick(1);
        Assert.Equal(1, Lines("AdsManager.showUnity"));
        Assert.Equal(1, Lines("AdsManager.ShowInterstitail"));
    }

    [Fact]
    public void PickerCyclesPlanesAndOffersTheRewardForALockedOne()
    {
        Levelsslection levels = new LevelsMenuScene().levels;
        Engine.Frame(0.1f);
        // Aircraft 0 is open from the start, so the select button shows.
        Assert.True(levels.slectbtn.activeSelf);

        // next moves to aircraft 1 and leaves only its model active; the frame after shows its
        // lock and hides the select button.
        levels.next();
        Assert.Equal(1, Levelsslection.currentplane);
        Assert.Equal(new[] { false, true, false }, levels.Planes.Select(p => p.activeSelf));
        Engine.Frame(0.1f);
        Assert.True(levels.Lockimage.activeSelf);
        Assert.False(levels.slectbtn.activeSelf);
        Assert.True(levels.plane1.activeSelf);
        Assert.False(levels.rewardbtn.activeSelf);
        // The reward button appears only once an ad is ready and a frame has passed.
        Advertisement.ready = true;
        Engine.Frame(0.1f);
        Assert.True(levels.rewardbtn.activeSelf);
        levels.callrewared();
        Assert.Equal(1, Lines("AdsManager.rewardedairplane"));

        // next wraps from 1 through 2 back to 0, which shows the select button again.
        levels.next();
        levels.next();
        Assert.Equal(0, Levelsslection.currentplane);
        Engine.Frame(0.1f);
        Assert.False(levels.Lockimage.activeSelf);
        Assert.True(levels.slectbtn.activeSelf);

        // Plane 2 follows its own lock, Lockimage1.
        levels.prev();
        Engine.Frame(0.1f);
        Assert.False(levels.slectbtn.activeSelf);
        Assert.True(levels.plane2.activeSelf);
    }

    [Fact]
    public void PlaneLocksFollowUnlockedAndCoinsAndPrevWraps()
    {
        Levelsslection levels = new LevelsMenuScene().levels;
        Engine.Frame(0.1f);
        // Each prev and next pair returns to aircraft 1 and redoes its check: it opens with
        // "Unlocked" 2 and 2000 coins but not 1999, and stays locked with "Unlocked" 1 even at
        // 9000.
        PlayerPrefs.SetInt("Unlocked", 2);
        PlayerPrefs.SetInt("coins", 1999);
        levels.next();
        Assert.True(levels.Lockimage.activeSelf);
        PlayerPrefs.SetInt("coins", 2000);
        levels.prev();
        levels.next();
        Assert.False(levels.Lockimage.activeSelf);
        PlayerPrefs.SetInt("Unlocked", 1);
        PlayerPrefs.SetInt("coins", 9000);
        levels.prev();
        levels.next();
        Assert.True(levels.Lockimage.activeSelf);

        // Two prevs from 1 wrap to 2.
        levels.prev();
        levels.prev();
        Assert.Equal(2, Levelsslection.currentplane);
        Assert.True(levels.Planes[2].activeSelf);
        Assert.True(levels.Lockimage1.activeSelf);
        // Aircraft 2 opens with "Unlocked" 5 and 4000 coins, and "Unlocked" 4 locks it again with
        // the same coins.
        PlayerPrefs.SetInt("Unlocked", 5);
        PlayerPrefs.SetInt("coins", 4000);
        levels.prev();
        levels.next();
        Assert.False(levels.Lockimage1.activeSelf);
        PlayerPrefs.SetInt("Unlocked", 4);
        levels.prev();
        levels.next();
        Assert.True(levels.Lockimage1.activeSelf);
    }
}
