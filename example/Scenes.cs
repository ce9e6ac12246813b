// The game's four scenes, built in code as the engine would load them from the scene files,
// which are not part of this project: the objects, tags, fields and scene values that the
// scripts rely on. Fields that a scene leaves out get blank objects from the engine stand-in.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Maps a scene request to the class that builds that scene, and offers two helpers the scene
/// classes use for blank and hidden objects.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Builds the scene that a script asked for: 1, 2 or "LevelsMenu", 3 or 4.
    /// </summary>
    public static object Build(object asked)
    {
        // The boxed request is matched by constant pattern: the int 2 and the name LevelsMenu
        // build the same scene, while null, any other number or name, or a string such as "1"
        // returns null.
        switch (asked)
        {
            case 1: return new MainMenuScene();
            case 2: case "LevelsMenu": return new LevelsMenuScene();
            case 3: return new FlightScene();
            case 4: return new CityScene();
            default: return null;
        }
    }

    /// <summary>
    /// Each object is named with its index, so Blanks("plane", 3) gives plane0, plane1 and plane2;
    /// the constructor registers them with the current scene, so this belongs after BeginScene.
    /// </summary>
    public static GameObject[] Blanks(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => new GameObject(name + i)).ToArray();
    }

    public static void Hide(params GameObject[] objects)
    {
        foreach (GameObject gameObject in objects)
        {
            gameObject.SetActive(false);
        }
    }
}

public class MainMenuScene
{
    public readonly Mainmenu menu;
    public readonly mutesounds sounds;
    public readonly ach achievements;

    public MainMenuScene()
    {
        // BeginScene comes first: it ends the previous scene's objects and sets
        // Application.loadedLevel, so anything made before it would end with the old scene.
        Engine.BeginScene(1);
        GameObject canvas = new GameObject("MainMenu");
        // AddComponent fills each empty public or SerializeField field with a blank named after
        // the field and runs Awake at once, so Awake sees those blanks but not what is hidden or
        // assigned afterwards; Start sees all of it on the first frame.
        menu = canvas.AddComponent<Mainmenu>();
        Scenes.Hide(menu.quitpanel, menu.settingsdailog, menu.creditdailog, menu.achivementpanel);
        sounds = canvas.AddComponent<mutesounds>();
        Scenes.Hide(sounds.muteButton, sounds.musicbtn);
        achievements = canvas.AddComponent<ach>();
        // Awake got an empty array for this field; the seven buttons are in place before Start.
        achievements.achivmentbuttons = Scenes.Blanks("achievement", 7).Select(b => b.AddComponent<Button>()).ToArray();
    }
}

public class LevelsMenuScene
{
    public readonly Levelsslection levels;
    public readonly GameObject[] lockedButtons;

    public LevelsMenuScene()
    {
        Engine.BeginScene(2);
        levels = new GameObject("LevelsMenu").AddComponent<Levelsslection>();
        levels.Planes = Scenes.Blanks("plane", 3);
        // Panel 0 is the aircraft picker, panel 1 the level list.
        levels.Panels = Scenes.Blanks("panel", 2);
        levels.btnn = Scenes.Blanks("highlight", 10);
        // LockedeBtn is private, so Engine.Set stores the nineteen objects by reflection; the
        // scene keeps its own reference so their state can be read back.
        lockedButtons = Scenes.Blanks("locked", 19);
        Engine.Set(levels, "LockedeBtn", lockedButtons);
        Scenes.Hide(levels.Panels[1], levels.loadingscreen, levels.Lockimage, levels.Lockimage1);
    }
}

public class FlightScene
{
    public readonly Gamemanagermain game;
    public readonly GameObject plane;
    public readonly Collider planeCollider;
    public readonly Collider enemy;
    public readonly triggerrrrrrtetttstt ring;
    public readonly trigerstart startTrigger;
    public readonly trigerforspeedslow speedSlowTrigger;
    public readonly trigerpopups popupsTrigger;
    public readonly trigerrhitt hitTrigger;
    public readonly trigerlowalitude lowAltitude;
    public readonly trigerlevelcomplte landingZone;
    public readonly activecontrols controls;
    public readonly newcam intro;
    public readonly lerp_cam introLerp;
    public readonly lightstimer lights;
    public readonly skyboxchanging sky;
    public readonly cylinder cylinder;
    public readonly collision testCollision;
    public readonly trigerenter testTrigger;

    public FlightScene()
    {
        Engine.BeginScene(3);
        game = new GameObject("GameManager").AddComponent<Gamemanagermain>();
        game.timermain = 180;
        game.objective.text = "Take Off the Airplane";
        game.Planes = Scenes.Blanks("plane", 6);
        // FillFields makes the start panel with only a Transform; this Animator is what
        // GetComponent<Animator> on it finds.
        game.Startpanelinstrctn.AddComponent<Animator>();
        Scenes.Hide(game.Startpanelinstrctn, game.levelfailpanel, game.levelcompletepanel, game.pausepanel, game.quitpanel, game.controlpanel, game.lowalitude);
        // The initializer sets the tag after the constructor registers the object;
        // FindGameObjectsWithTag matches tag and active state at the time of the call.
        plane = new GameObject("Plane") { tag = "Playertest" };
        planeCollider = plane.AddComponent<Collider>();
        plane.AddComponent<oncollsionenterfail>();
        enemy = new GameObject("Enemy") { tag = "enemy" }.AddComponent<Collider>();
        foreach (GameObject cube in Scenes.Blanks("cube", 3))
        {
            cube.tag = "cube";
        }
        ring = new GameObject("Ring").AddComponent<triggerrrrrrtetttstt>();
        // SetParent appends children in call order, so GetChild(0) is RingAhead and GetChild(1) is
        // RingPassed; hiding the ring also hides both for activeInHierarchy.
        new GameObject("RingAhead").transform.SetParent(ring.transform);
        new GameObject("RingPassed").transform.SetParent(ring.transform);
        startTrigger = new GameObject("StartTrigger").AddComponent<trigerstart>();
        speedSlowTrigger = new GameObject("SpeedSlowTrigger").AddComponent<trigerforspeedslow>();
        popupsTrigger = new GameObject("PopupsTrigger").AddComponent<trigerpopups>();
        hitTrigger = new GameObject("HitTrigger").AddComponent<trigerrhitt>();
        lowAltitude = new GameObject("LowAltitude").AddComponent<trigerlowalitude>();
        landingZone = new GameObject("LandingZone").AddComponent<trigerlevelcomplte>();
        controls = new GameObject("Controls").AddComponent<activecontrols>();
        intro = new GameObject("IntroCamera").AddComponent<newcam>();
        introLerp = intro.gameObject.AddComponent<lerp_cam>();
        introLerp.waypoints = Scenes.Blanks("waypoint", 3).Select(w => w.transform).ToArray();
        // Waypoint 0 stays at the origin. With speed 0.5 and a 0.1 s frame, lerp_cam covers t =
        // 0.05 of the gap each frame while isLerp is set, so the first step from the origin toward
        // waypoint 1 reaches y = 2.5; a frame of 2 s or more gives t = 1 and lands on the
        // waypoint.
        introLerp.waypoints[1].position = new Vector3(0, 50, 0);
        introLerp.waypoints[2].position = new Vector3(0, 50, 200);
        introLerp.speed = 0.5f;
        lights = new GameObject("Lights").AddComponent<lightstimer>();
        lights.lights = Scenes.Blanks("light", 4).Select(l => l.AddComponent<Light>()).ToArray();
        sky = new GameObject("Sky").AddComponent<skyboxchanging>();
        sky.skyboxes = new[] { new Material(), new Material(), new Material() };
        cylinder = new GameObject("Cylinder").AddComponent<cylinder>();
        testCollision = new GameObject("TestCollision").AddComponent<collision>();
        testTrigger = new GameObject("TestTrigger").AddComponent<trigerenter>();
        // Kept in no field, but registered in the scene, so its script still gets Start and Update
        // each frame.
        new GameObject("TestFail").AddComponent<Colliderfail>();
    }
}

public class CityScene
{
    public readonly manager busStop;
    public readonly GameObject bus;
    public readonly Rigidbody busBody;
    public readonly Collider busCollider;
    public readonly ParkingManager parkingBay;

    public CityScene()
    {
        Engine.BeginScene(4);
        busStop = new GameObject("BusStop").AddComponent<manager>();
        // 100 stays only when the level is not one the script sets a timer for; the tests see 100
        // for level 1.
        busStop.timermain = 100;
        busStop.levels = Scenes.Blanks("stage", 3);
        busStop.Startpanelinstrctn.AddComponent<Animator>();
        Scenes.Hide(busStop.Startpanelinstrctn, busStop.levelfailpanel, busStop.levelcompletepanel, busStop.pausepanel);
        // All three stages start hidden, so the one the level shows is the only active one.
        Scenes.Hide(busStop.levels);
        bus = new GameObject("Bus") { tag = "Player" };
        busBody = bus.AddComponent<Rigidbody>();
        busCollider = bus.AddComponent<Collider>();
        parkingBay = new GameObject("ParkingBay").AddComponent<ParkingManager>();
        // rcc is private; the bus's car controller is stored by reflection.
        Engine.Set(parkingBay, "rcc", bus.AddComponent<RCC_CarControllerV3>());
        // The drop object starts hidden; the tests expect OnTriggerStay in the bay to show it.
        Scenes.Hide(Engine.Get<GameObject>(parkingBay, "dropenemy"));
        new GameObject("Controls").AddComponent<activecontrols>();
    }
}
