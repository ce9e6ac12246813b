/*
 * Drives the city bus level through its manager and parking bay scripts and checks the panels,
 * timer text, PlayerPrefs and scene requests they leave. Each test picks a level through the
 * static Levelsslection.LevelSelected, builds a fresh CityScene and runs one frame so Start has
 * run. It then calls the manager's button methods and sends trigger messages the way physics
 * would. Buttons pressed with no frame in between only overwrite Engine.SceneAsked, so each assert
 * reads the latest request. Frame lengths are chosen to carry the timer past set points.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Scene 4: the city bus level and its parking bay.
/// </summary>
public class CityTests : SceneTest
{
    /// <summary>
    /// LevelSelected is set before the scene is built because each script's Awake runs inside
    /// AddComponent, during the constructor.
    /// </summary>
    static CityScene Drive(int level)
    {
        Levelsslection.LevelSelected = level;
        CityScene city = new CityScene();
        Engine.Frame(0.1f);
        return city;
    }

    [Fact]
    public void CityLevelIsCompletedAtTheBusStop()
    {
        PlayerPrefs.SetInt("Unlocked", 3);
        CityScene city = Drive(4);
        manager busStop = city.busStop;
        Assert.Equal(new[] { false, true, false }, busStop.levels.Select(l => l.activeSelf));
        Assert.Equal("Pick Passengers from the City Bus Stops", busStop.objective.text);
        Assert.Equal(150, busStop.timermain);
        Assert.True(busStop.Startpanelinstrctn.activeSelf);

        busStop.playbtninstrct();
        Engine.Frame(1.5f);
        // 150 s less the 1.5 s frame leaves 148.5 s, shown as 02:28.
        Assert.Equal("02:28", busStop.timermaintext.text);
        Assert.False(busStop.Startpanelinstrctn.activeSelf);
        busStop.onpause();
        Engine.Frame(10);
        busStop.onresume();
        Engine.Frame(1);
        // Only the 1 s after resuming counts: 148.5 − 1 = 147.5 s, shown as 02:27, so the ten
        // paused seconds did not move the timer.
        Assert.Equal("02:27", busStop.timermaintext.text);

        // The trigger handler runs at once, so its effects are asserted with no frame in between.
        busStop.gameObject.SendMessage("OnTriggerEnter", city.busCollider);
        Assert.True(city.busBody.isKinematic);
        Assert.True(busStop.levelcompletepanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(4, PlayerPrefs.GetInt("Unlocked"));
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
        busStop.onnextlevel();
        Assert.Equal(2, Engine.SceneAsked);
        busStop.onpause();
        busStop.onRestartpausepanel();
        Assert.Equal(4, Engine.SceneAsked);
        Assert.False(busStop.pausepanel.activeSelf);
        busStop.onmainmenu();
        Assert.Equal(1, Engine.SceneAsked);
        busStop.onRestart();
        Assert.Equal(4, Engine.SceneAsked);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CityLevelFailsOnceWhenTimeRunsOut()
    {
        manager busStop = Drive(5).busStop;
        busStop.playbtninstrct();
        // Level 5's timer is 160 s, so this one 161 s frame runs it out.
        Engine.Frame(161);
        Assert.True(busStop.levelfailpanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        busStop.onRestartpausepanel();
        // A further frame after the fail must not log the fail ad a second time.
        Engine.Frame(1);
        Assert.Equal(1, Lines("AdsManager.levelfailed"));
        busStop.onrestartlvlfail();
        Assert.Equal(4, Engine.SceneAsked);
    }

    [Fact]
    public void ParkingBayHoldsAndCountsTheBus()
    {
        CityScene city = Drive(3);
        GameObject dropenemy = Engine.Get<GameObject>(city.parkingBay, "dropenemy");
        city.parkingBay.gameObject.SendMessage("OnTriggerEnter", city.busCollider);
        Assert.True(city.busBody.isKinematic);
        Assert.Equal(1, ParkingManager.count);
        Engine.Frame(0.5f);
        Assert.True(ParkingManager.iscivilianwalk);
        Assert.True(city.busBody.isKinematic);
        // This makes 0.9 s in all since the bus entered: it is still held after 0.5 s and let go
        // by now.
        Engine.Frame(0.4f);
        Assert.False(city.busBody.isKinematic);
        Assert.False(dropenemy.activeSelf);
        city.parkingBay.gameObject.SendMessage("OnTriggerStay", city.busCollider);
        Assert.True(dropenemy.activeSelf);
    }

    [Fact]
    public void StageTimerAndGoalFollowTheLevel()
    {
        // level, stage shown, timer, goal.
        (int, int, float, string)[] cases =
        {
            (3, 0, 120, "Drop People from Airport TO City Bus Stand"),
            (10, 0, 120, "Drop People from Airport TO City Bus Stand"),
            (5, 2, 160, "drop Passengers from the City to other City Airplane"),
        };
        foreach ((int level, int stage, float timer, string goal) in cases)
        {
            manager busStop = Drive(level).busStop;
            Assert.Equal(new[] { stage }, Enumerable.Range(0, 3).Where(i => busStop.levels[i].activeSelf));
            Assert.Equal(timer, busStop.timermain);
            Assert.Equal(goal, busStop.objective.text);
        }

        // Level 1 is none of the cases above: the scene's 100 s timer stays, no stage shows and
        // the start panel stays hidden.
        manager unknown = Drive(1).busStop;
        Assert.Equal(100, unknown.timermain);
        Assert.DoesNotContain(unknown.levels, l => l.activeSelf);
        Assert.False(unknown.Startpanelinstrctn.activeSelf);
    }

    [Fact]
    public void CityCompletionUnlocksOnlyTheNextLockedLevel()
    {
        PlayerPrefs.SetInt("Unlocked", 5);
        CityScene city = Drive(4);
        city.busStop.gameObject.SendMessage("OnTriggerEnter", city.busCollider);
        Assert.True(city.busStop.levelcompletepanel.activeSelf);
        // With Unlocked already at 5, finishing level 4 leaves it unchanged.
        Assert.Equal(5, PlayerPrefs.GetInt("Unlocked"));
    }
}
