// The example: plays the engine's part and the player's for one round of the game from a fresh
// PlayerPrefs, and prints after each step what a player would see that the scripts set. The
// scripts' own log lines and the ad stand-in's lines stand between.
using System;
using System.Linq;
using UnityEngine;

// Engine.Reset empties PlayerPrefs and sets time scale to 1, so every value Show prints starts at
// 0.
Engine.Reset();
MainMenuScene mainMenu = (MainMenuScene)Scenes.Build(1);
// AddComponent already ran each script's Awake; this first frame runs Start once, then Update.
Engine.Frame(0.1f);
Mainmenu menu = mainMenu.menu;
Show("main menu", Shown(menu.mainmenu, menu.achivementpanel, menu.quitpanel));
menu.achive();
Engine.Frame(0.1f);
Show("achievements", Shown(menu.mainmenu, menu.achivementpanel));
Engine.Frame(5);
Show("5 s later", Shown(menu.mainmenu, menu.achivementpanel));
Engine.Press(KeyCode.Escape);
Engine.Frame(0.1f);
// Frame multiplies its seconds by Time.timeScale, so while it reads 0 neither deltaTime nor the
// Invoke clock moves.
Show("Escape", Shown(menu.mainmenu, menu.quitpanel) + ", time scale " + Time.timeScale);
Engine.Press(KeyCode.Escape);
Engine.Frame(0.1f);
Show("Escape again", Shown(menu.mainmenu, menu.quitpanel) + ", time scale " + Time.timeScale);
menu.OnPlay();
// A scene request made during this frame ends the menu's objects when the frame closes; the new
// scene exists only once Go builds it.
Engine.Frame(0.1f);

// Go needs a pending request: Scenes.Build returns null for none, and the member access on the
// cast result would then throw.
Levelsslection levels = ((LevelsMenuScene)Go()).levels;
Show("level list", "coins " + levels.coins.text);
levels.next();
Engine.Frame(0.1f);
Show("next plane", "plane " + Levelsslection.currentplane + ", " + Shown(levels.Lockimage, levels.slectbtn));
levels.selectbtn();
levels.levelobjective(2);
levels.ButtonClick(3);
Engine.Frame(0.1f);
Show("level 3", levels.objectives.text + ", " + levels.requirement.text + ", scene asked: " + (Engine.SceneAsked ?? "none"));
levels.ButtonClick(1);
Engine.Frame(0.1f);
Fly(1);
Fly(2);

// Fly(2) ends by clicking level 3 in the list; this cast needs that click to have asked for scene
// 4.
CityScene city = (CityScene)Go();
manager busStop = city.busStop;
Show("level 3", busStop.objective.text + ", " + busStop.timermain + " s, " + Shown(busStop.Startpanelinstrctn, busStop.levels[0], busStop.levels[1], busStop.levels[2]));
busStop.playbtninstrct();
Engine.Frame(1.5f);
Show("play", "timer " + busStop.timermaintext.text + ", " + Shown(busStop.Startpanelinstrctn, busStop.controlpanel));
// SendMessage stands in for physics: each script on the bay gets OnTriggerEnter with the bus's
// collider at once, outside any frame.
city.parkingBay.gameObject.SendMessage("OnTriggerEnter", city.busCollider);
Engine.Frame(0.1f);
Show("parking bay", "bus held " + city.busBody.isKinematic + ", parked " + ParkingManager.count);
Engine.Frame(0.5f);
city.parkingBay.gameObject.SendMessage("OnTriggerStay", city.busCollider);
Engine.Frame(0.3f);
Show("in the bay", "bus held " + city.busBody.isKinematic + ", civilians walk " + ParkingManager.iscivilianwalk + ", " + Shown(Engine.Get<GameObject>(city.parkingBay, "dropenemy")));
busStop.gameObject.SendMessage("OnTriggerEnter", city.busCollider);
Engine.Frame(0.1f);
Show("bus stop", "timer " + busStop.timermaintext.text + ", " + Shown(busStop.levelcompletepanel, busStop.levelfailpanel));
busStop.onmainmenu();
Engine.Frame(0.1f);
mainMenu = (MainMenuScene)Go();
Show("main menu", Shown(mainMenu.menu.mainmenu));

/// Flies one level from the level list's button to the next level's button.
void Fly(int level)
{
    // BeginScene clears SceneAsked, so a value here is a new request made during the flight
    // scene's own first frame; building again answers it.
    FlightScene flight = (FlightScene)Go();
    if (Engine.SceneAsked != null)
    {
        Show("flight scene", "reloaded by loadlevel");
        flight = (FlightScene)Go();
    }
    Gamemanagermain game = flight.game;
    Show("level " + Levelsslection.LevelSelected, "goal: " + game.objective.text + ", " + Shown(game.Startpanelinstrctn, game.controlpanel));
    game.playbtninstrct();
    Engine.Frame(1.5f);
    Show("play", "timer " + game.timermaintext.text + ", " + Shown(game.Startpanelinstrctn, game.controlpanel));
    flight.ring.gameObject.SendMessage("OnTriggerEnter", flight.planeCollider);
    Engine.Frame(1);
    Show("through a ring", "rings " + flight.ring.counts.text);
    // Each pass moves five seconds on and sends OnTriggerStay to the landing zone, repeating until
    // the complete panel is shown.
    while (!game.levelcompletepanel.activeSelf)
    {
        Engine.Frame(5);
        flight.landingZone.gameObject.SendMessage("OnTriggerStay", flight.planeCollider);
    }
    Show("landing zone", "timer " + game.timermaintext.text + ", " + Shown(game.levelcompletepanel, game.levelfailpanel));
    game.onnextlevel();
    Engine.Frame(0.1f);
    Levelsslection list = ((LevelsMenuScene)Go()).levels;
    Show("level list", "coins " + list.coins.text);
    list.ButtonClick(level + 1);
    Engine.Frame(0.1f);
}

/// Builds the scene that a script asked for and runs its first frame.
object Go()
{
    object scene = Scenes.Build(Engine.SceneAsked);
    Engine.Frame(0.1f);
    return scene;
}

static string Shown(params GameObject[] objects)
{
    // Only objects whose own active flag is set are named; a blank made by FillFields carries its
    // field's name, so one shown object named mainmenu among hidden ones reads shown: mainmenu.
    return "shown: " + string.Join(" ", objects.Where(o => o.activeSelf).Select(o => o.name));
}

static void Show(string step, string seen)
{
    // Missing PlayerPrefs keys read as 0, so coins and Unlocked print 0 until a script stores
    // them.
    Console.WriteLine(">> " + step + ": " + seen + " | scene " + Application.loadedLevel + ", coins " + PlayerPrefs.GetInt("coins") + ", Unlocked " + PlayerPrefs.GetInt("Unlocked"));
}
