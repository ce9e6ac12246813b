/*
 * Drives the flight scene through its player-facing behaviour and asserts what the level's game
 * manager, triggers, plane, cameras and scenery do in response. Each test builds a scene, moves
 * time forward with Engine.Frame, and either calls button handlers directly or sends trigger and
 * collision messages with the plane's or an enemy's collider. Results are read from panel
 * visibility, Time.timeScale, PlayerPrefs, the scene index asked of the engine, and the lines
 * counted by Lines. Fly sets the level and marks the reload as done before building, so most tests
 * start inside a running level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Scene 3: the flight level, its rings, triggers, plane, cameras and scenery.
/// </summary>
public class FlightTests : SceneTest
{
    /// <summary>
    /// The flight scene of a level, past its one reload.
    /// </summary>
    static FlightScene Fly(int level)
    {
        // The level must be set before the scene is built, and "loadlevel" at 1 marks the reload
        // as done, so the returned scene runs instead of asking for scene 3.
        Levelsslection.LevelSelected = level;
        PlayerPrefs.SetInt("loadlevel", 1);
        FlightScene flight = new FlightScene();
        // One 0.1 s frame lets the scene's start-up run before the caller inspects it.
        Engine.Frame(0.1f);
        return flight;
    }

    [Fact]
    public void FlightLevelRunsFromStartPanelToCompletion()
    {
        Levelsslection.LevelSelected = 2;
        Levelsslection.currentplane = 1;
        PlayerPrefs.SetInt("Unlocked", 1);
        // With "loadlevel" unset, this first build only asks for scene 3 again; the second build
        // asks for nothing and is the one that runs.
        new FlightScene();
        Engine.Frame(0.1f);
        Assert.Equal(3, Engine.SceneAsked);
        Gamemanagermain game = new FlightScene().game;
        Engine.Frame(0.1f);
        Assert.Null(Engine.SceneAsked);

        Assert.Equal("Take Off the Airplane and pass through the rings", game.objective.text);
        Assert.True(game.Startpanelinstrctn.activeSelf);
        // Level 2 with aircraft 1 leaves exactly indices 1 and 4 of the six plane objects active.
        Assert.Equal(new[] { 1, 4 }, Enumerable.Range(0, 6).Where(i => game.Planes[i].activeSelf));
        game.playbtninstrct();
        // The clock only starts after the start panel's play button, and 1.5 s later reads 02:58.
        Engine.Frame(1.5f);
        Assert.Equal("02:58", game.timermaintext.text);
        Assert.False(game.Startpanelinstrctn.activeSelf);
        Assert.True(game.controlpanel.activeSelf);

        // While paused, ten seconds of frames leave the clock unchanged; one second after resuming
        // it drops by one.
        game.onpause();
        Engine.Frame(10);
        Assert.True(game.pausepanel.activeSelf);
        Assert.Equal("02:58", game.timermaintext.text);
        game.onresume();
        Engine.Frame(1);
        Assert.Equal("02:57", game.timermaintext.text);
        // The quit prompt stops time, and declining it restores a time scale of 1.
        game.onquit();
        Assert.True(game.quitpanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        game.onno();
        Assert.False(game.quitpanel.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // Completing level 2 with "Unlocked" at 1 credits 1000 coins, raises "Unlocked" to 2 and
        // freezes time.
        game.onlevelcomplete();
        Assert.Equal(1000, PlayerPrefs.GetInt("coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("Unlocked"));
        Assert.Equal(0, Time.timeScale);
        // Each navigation button is checked by the scene index it asks for: next level 2, restarts
        // 3, main menu 1, back 2; the pause-panel restart also closes that panel and restores
        // time.
        game.onnextlevel();
        Assert.Equal(2, Engine.SceneAsked);
        game.onpause();
        game.onRestartpausepanel();
        Assert.Equal(3, Engine.SceneAsked);
        Assert.False(game.pausepanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        game.onmainmenu();
        Assert.Equal(1, Engine.SceneAsked);
        // Going to the main menu also stores "inters" as 1.
        Assert.Equal(1, PlayerPrefs.GetInt("inters"));
        game.onRestart();
        Assert.Equal(3, Engine.SceneAsked);
        game.onbackbtninxtrct();
        Assert.Equal(2, Engine.SceneAsked);
        game.onrestartlvlfail();
        Assert.Equal(3, Engine.SceneAsked);
        game.onyes();
        Assert.True(Engine.QuitAsked);
    }

    [Fact]
    public void FlightLevelFailsOnceWhenTimeRunsOut()
    {
        Gamemanagermain game = Fly(1).game;
        game.playbtninstrct();
        // Two seconds left and three seconds run drive the clock past zero.
        game.timermain = 2;
        Engine.Frame(3);
        Assert.True(game.levelfailpanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // A failure resets "loadlevel" to 0, the flag Fly sets to skip the reload.
        Assert.Equal(0, PlayerPrefs.GetInt("loadlevel"));
        game.onRestartpausepanel();
        // Another second after a restart request keeps the clock at 00:00 and writes no second
        // failure ad line, so the level fails only once.
        Engine.Frame(1);
        Assert.Equal("00:00", game.timermaintext.text);
        Assert.Equal(1, Lines("AdsManager.levelfailed"));
    }

    [Fact]
    public void RingTurnsAndCountsWhenThePlanePasses()
    {
        FlightScene flight = Fly(2);
        Transform ring = flight.ring.transform;
        // Before any pass child 0 is shown and child 1 hidden.
        Assert.True(ring.GetChild(0).gameObject.activeSelf);
        Assert.False(ring.GetChild(1).gameObject.activeSelf);
        // An enemy collider entering leaves the count at 0 of 3; only the plane's collider swaps
        // the children and adds one.
        flight.ring.gameObject.SendMessage("OnTriggerEnter", flight.enemy);
        Engine.Frame(0.1f);
        Assert.Equal("0 / 3", flight.ring.counts.text);
        flight.ring.gameObject.SendMessage("OnTriggerEnter", flight.planeCollider);
        Engine.Frame(0.1f);
        Assert.False(ring.GetChild(0).gameObject.activeSelf);
        Assert.True(ring.GetChild(1).gameObject.activeSelf);
        Assert.Equal("1 / 3", flight.ring.counts.text);

        // Passing the same ring again later counts nothing more.
        Engine.Frame(6);
        flight.ring.gameObject.SendMessage("OnTriggerEnter", flight.planeCollider);
        Engine.Frame(0.1f);
        Assert.Equal("1 / 3", flight.ring.counts.text);
    }

    [Fact]
    public void FlightHintsFollowTheTriggers()
    {
        FlightScene flight = Fly(2);
        Gamemanagermain game = flight.game;
        // At start the tilt-back and throttle hints show and the speed-slow hint does not; the
        // last check shows the first two hide after 5 s.
        Assert.True(game.tiltbackimgtxt.activeSelf && game.trottlehandupsimg.activeSelf);
        Assert.False(game.speedslowimgtxt.activeSelf);

        // The speed-slow hint follows the trigger, shown on enter and hidden on exit, and entering
        // it leaves engine particles off.
        flight.speedSlowTrigger.gameObject.SendMessage("OnTriggerEnter", flight.planeCollider);
        Assert.True(game.speedslowimgtxt.activeSelf);
        Assert.False(game.particlesengine.activeSelf);
        flight.speedSlowTrigger.gameObject.SendMessage("OnTriggerExit", flight.planeCollider);
        Assert.False(game.speedslowimgtxt.activeSelf);

        // The start trigger hides the throttle speed-up image and starts the engine particles,
        // which the popups trigger turns off again.
        flight.startTrigger.gameObject.SendMessage("OnTriggerEnter", flight.planeCollider);
        Assert.False(game.trotlespeedupimg.activeSelf);
        Assert.True(game.particlesengine.activeSelf);
        flight.popupsTrigger.gameObject.SendMessage("OnTriggerEnter", flight.planeCollider);
        Assert.False(game.particlesengine.activeSelf);

        // The waypoints text likewise shows on enter and hides on exit.
        flight.hitTrigger.gameObject.SendMessage("OnTriggerEnter", flight.planeCollider);
        Assert.True(game.hitwaypointstxt.activeSelf);
        flight.hitTrigger.gameObject.SendMessage("OnTriggerExit", flight.planeCollider);
        Assert.False(game.hitwaypointstxt.activeSelf);

        Engine.Frame(5);
        Assert.False(game.tiltbackimgtxt.activeSelf || game.trottlehandupsimg.activeSelf);
    }

    [Fact]
    public void LowAltitudeWarnsThenFails()
    {
        FlightScene flight = Fly(2);
        // A short visit, left again, and an enemy in the zone add nothing to the next stay.
        for (int second = 1; second <= 4; second++)
        {
            Engine.Frame(1);
            // Each second brings one stay from the plane and one from an enemy; the enemy's stays
            // add nothing.
            flight.lowAltitude.gameObject.SendMessage("OnTriggerStay", flight.planeCollider);
            flight.lowAltitude.gameObject.SendMessage("OnTriggerStay", flight.enemy);
        }
        flight.lowAltitude.gameObject.SendMessage("OnTriggerExit", flight.planeCollider);
        for (int second = 1; second <= 31; second++)
        {
            Engine.Frame(1);
            flight.lowAltitude.gameObject.SendMessage("OnTriggerStay", flight.planeCollider);
            flight.lowAltitude.gameObject.SendMessage("OnTriggerStay", flight.enemy);
            // Counted from the second stay: the warning is off for seconds 1 to 5, on from 6 to
            // 30, and at 31 it hides as the level fails.
            Assert.Equal(second > 5 && second <= 30, flight.game.lowalitude.activeSelf);
        }
        Assert.True(flight.game.levelfailpanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void LandingZoneCompletesTheLevelOnceAfter35Seconds()
    {
        // Level 1 with "Unlocked" unset, so completing it raises "Unlocked" to 1.
        FlightScene flight = Fly(1);
        // A first touch-down of 30 s that leaves the zone, and an enemy in it, add nothing.
        Engine.Frame(30);
        flight.landingZone.gameObject.SendMessage("OnTriggerStay", flight.planeCollider);
        // The enter after the first stay starts the timed stay, and the 30 s before it count
        // nothing.
        flight.landingZone.gameObject.SendMessage("OnTriggerEnter", flight.planeCollider);
        for (int stay = 1; stay <= 9; stay++)
        {
            Engine.Frame(5);
            flight.landingZone.gameObject.SendMessage("OnTriggerStay", flight.planeCollider);
            flight.landingZone.gameObject.SendMessage("OnTriggerStay", flight.enemy);
            // Stays come every 5 s after entering: at stay 7, 35 s, the panel is still off; at
            // stay 8, 40 s, it is on, and stay 9 changes nothing.
            Assert.Equal(stay >= 8, flight.game.levelcompletepanel.activeSelf);
        }
        // One completion only: 1000 coins and "Unlocked" 1 despite the extra stay.
        Assert.Equal(1000, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Unlocked"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void FirstEnemyContactFailsTheLevel()
    {
        FlightScene flight = Fly(1);
        oncollsionenterfail plane = flight.plane.GetComponent<oncollsionenterfail>();
        // The plane's own collider is ignored; the first enemy fails the level and switches the
        // plane's audio source to its airport-near clip.
        flight.plane.SendMessage("OnTriggerEnter", flight.planeCollider);
        Assert.False(flight.game.levelfailpanel.activeSelf);
        flight.plane.SendMessage("OnTriggerEnter", flight.enemy);
        Assert.True(flight.game.levelfailpanel.activeSelf);
        Assert.Same(plane.planeairportnear, plane.planesource.clip);
        // A second enemy contact writes no second failure ad line.
        flight.plane.SendMessage("OnTriggerEnter", flight.enemy);
        Assert.Equal(1, Lines("AdsManager.levelfailed"));
    }

    [Fact]
    public void ControlsShowAfterFiveSecondsAndHideThePassengers()
    {
        // On level 6 the control canvas starts hidden and the passengers shown, and 5 s of frames
        // swap both.
        activecontrols controls = Fly(6).controls;
        Assert.False(controls.canvas.activeSelf);
        Assert.True(controls.passangers.activeSelf);
        Engine.Frame(5);
        Assert.True(controls.canvas.activeSelf);
        Assert.False(controls.passangers.activeSelf);
    }

    [Fact]
    public void IntroCameraMovesThroughItsWaypointsThenHandsOver()
    {
        FlightScene flight = Fly(1);
        Transform camera = flight.intro.transform;
        // The camera to hand over to stays off through the intro: after 1 s the intro camera sits
        // between heights 25 and 49 with z still 0, by 3.5 s it has moved forward in z, and by 4.1
        // s the other camera is on and the intro object off.
        Assert.False(flight.intro.CameraToActivate.activeSelf);
        Engine.Frame(1);
        Assert.InRange(camera.position.y, 25f, 49f);
        Assert.Equal(0f, camera.position.z);
        Engine.Frame(2);
        Engine.Frame(0.5f);
        Assert.True(camera.position.z > 0);
        Assert.False(flight.intro.CameraToActivate.activeSelf);
        Engine.Frame(0.6f);
        Assert.True(flight.intro.CameraToActivate.activeSelf);
        Assert.False(flight.intro.gameObject.activeSelf);
    }

    [Fact]
    public void SceneryBlinksPicksASkyboxAndTurns()
    {
        FlightScene flight = Fly(1);
        Light[] lights = flight.lights.lights;
        // All lights start at 0.6, reach 3 after one second and are back at 0.6 a second later.
        Assert.All(lights, l => Assert.Equal(0.6f, l.intensity));
        Engine.Frame(1);
        Assert.All(lights, l => Assert.Equal(3f, l.intensity));
        Engine.Frame(1);
        Assert.All(lights, l => Assert.Equal(0.6f, l.intensity));
        // The render skybox is the element of the skybox list at the chosen index.
        Assert.Same(flight.sky.skyboxes[flight.sky.SkyboxIndex], RenderSettings.skybox);
        float turned = flight.cylinder.transform.eulerAngles.y;
        Engine.Frame(0.1f);
        // One 0.1 s frame turns the cylinder one degree about y.
        Assert.Equal(turned + 1, flight.cylinder.transform.eulerAngles.y);
    }

    [Fact]
    public void TestTriggersLogThePlaneOnly()
    {
        FlightScene flight = Fly(1);
        // The red object starts shown and the green one hidden.
        Assert.True(flight.testTrigger.Redobject.activeSelf);
        Assert.False(flight.testTrigger.greenobject.activeSelf);
        // The enemy's collision is not logged; the plane's collision and its trigger entry each
        // log one line.
        flight.testCollision.gameObject.SendMessage("OnCollisionEnter", new Collision(flight.enemy.gameObject));
        flight.testCollision.gameObject.SendMessage("OnCollisionEnter", new Collision(flight.plane));
        flight.testTrigger.gameObject.SendMessage("OnTriggerEnter", flight.planeCollider);
        Assert.Equal(1, Lines("collision working"));
        Assert.Equal(1, Lines("Player enter in trigger"));
    }

    [Fact]
    public void TimeStringPadsMinutesAndSeconds()
    {
        Gamemanagermain game = Fly(1).game;
        // Minutes are whole seconds over 60 and seconds the remainder, each padded to two digits:
        // 125 gives 2 and 5, so "02:05"; 6000 gives 100 minutes, kept in full.
        Assert.Equal("02:05", game.GetTimeString(125));
        Assert.Equal("01:15", game.GetTimeString(75));
        Assert.Equal("10:00", game.GetTimeString(600));
        Assert.Equal("10:15", game.GetTimeString(615));
        Assert.Equal("100:00", game.GetTimeString(6000));
    }

    [Fact]
    public void CompletionUnlocksOnlyTheNextLockedLevel()
    {
        // With "Unlocked" at 4, completing level 2 (already open) or level 6 (two past) leaves it
        // at 4; only level 5, one past, raises it, while coins come with every completion, 3 ×
        // 1000.
        PlayerPrefs.SetInt("Unlocked", 4);
        Gamemanagermain game = Fly(2).game;
        game.onlevelcomplete();
        Levelsslection.LevelSelected = 6;
        game.onlevelcomplete();
        Assert.Equal(4, PlayerPrefs.GetInt("Unlocked"));
        Levelsslection.LevelSelected = 5;
        game.onlevelcomplete();
        Assert.Equal(5, PlayerPrefs.GetInt("Unlocked"));
        Assert.Equal(3000, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void RemoveadsSkipsTheAdsButNotThePanels()
    {
        // With "Removeads" at 1 the pause, fail and complete panels still open and time still
        // stops, but no ad line is written.
        PlayerPrefs.SetInt("Removeads", 1);
        Gamemanagermain game = Fly(1).game;
        game.onpause();
        game.onlevelfail();
        game.onlevelcomplete();
        Assert.True(game.pausepanel.activeSelf);
        Assert.True(game.levelfailpanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, Lines("AdsManager.levelfailed") + Lines("AdsManager.Levelcomplete") + Lines("AdsManager.showBanner"));
    }
}
