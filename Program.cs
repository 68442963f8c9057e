// The start, doing the engine's part: builds the level's scene in code, then plays frames from the
// lines typed on standard input and prints, after each, the state that the scripts change.
using System;
using System.Linq;
using UnityEngine;

public static class Program {

    /// <summary>
    /// Kept from Build because GameObject.Find skips inactive objects, and Run must still print the
    /// panels and the sound button while they are hidden.
    /// </summary>
    static GameObject playArea, pausePanel, soundButton, car;

    public static void Main(string[] args) {
        // The first argument names the level, which is stored before any script starts; with no
        // arguments the scene is Level01.
        Build(args.Length > 0 ? args[0] : "Level01");
        for (string line; (line = Console.ReadLine()) != null;) {
            Run(line);
        }
    }

    /// <summary>
    /// Every call empties the scene and resets time first, so the scene can be rebuilt between
    /// tests.
    /// </summary>
    public static void Build(string level) {
        Engine.Clear();
        Application.loadedLevelName = level;
        playArea = new GameObject("PlayAreaControls");
        Button("Btn_Pause", 0, playArea);
        pausePanel = new GameObject("PauseGame");
        Button("Btn_Cancel", 200, pausePanel);
        soundButton = Button("Btn_Sound", 400, null);
        var sound = soundButton.AddComponent<SoundControl>();
        sound.Btn_Sound = soundButton.GetComponent<GUITexture>();
        sound.Sound_On_Texture = new Texture { name = "Sound_On" };
        sound.Sound_Off_Texture = new Texture { name = "Sound_Off" };
        var manager = new GameObject("GameManager");
        manager.AddComponent<GameManager>();
        manager.AddComponent<PauseGame>();
        car = new GameObject("Car");
        car.AddComponent<Rigidbody>();
        car.AddComponent<CarUserControl>();
        car.AddComponent<Toppled>();
        // Trigger tags each object with its own name, so scripts that compare tags can tell Ground
        // from the waypoints Wp1 at z 0 and Wp2 at z 100.
        Trigger("Ground", 0);
        var vehicle = new GameObject("Vehicle").AddComponent<StraightVehicle>();
        vehicle.initialPosition = Trigger("Wp1", 0);
        vehicle.finalPosition = Trigger("Wp2", 100);
        Swing("Jar", false, "z", -30, 30);
        Swing("Block", true, "y", 0, 5);
        var ball = new GameObject("Ball").AddComponent<ballrotate>();
        ball.maxy = 2;
        ball.ballspeed = 0.05f;
        // A first frame of no length starts every script before any line is read.
        Engine.Frame(0);
    }

    static GameObject Button(string name, float x, GameObject parent) {
        var button = new GameObject(name);
        button.transform.parent = parent?.transform;
        // Insets are 100 by 100 from y 0, so Btn_Pause spans x 0 to 100, Btn_Cancel 200 to 300 and
        // Btn_Sound 400 to 500; Rect.Contains excludes the far edges, so a click at x 100 misses
        // Btn_Pause.
        button.AddComponent<GUITexture>().pixelInset = new Rect(x, 0, 100, 100);
        return button;
    }

    static GameObject Trigger(string name, float z) {
        var trigger = new GameObject(name) { tag = name };
        trigger.AddComponent<Collider>();
        trigger.transform.position = new Vector3(0, 0, z);
        return trigger;
    }

    static void Swing(string name, bool ismoveto, string axis, float movefrom, float moveto) {
        var swing = new GameObject(name).AddComponent<RopeJarAnimScript>();
        swing.ismoveto = ismoveto;
        swing.axis = swing.moveaxis = axis;
        swing.movefrom = movefrom;
        swing.moveto = moveto;
        swing.movetime = 2;
        swing.delay = 0.5f;
    }

    public static void Run(string line) {
        // Runs of spaces are dropped; an empty line leaves no words, and words[0] then throws
        // inside the try.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try {
            switch (words[0]) {
                case "frames":
                    // Each frame is 1/60 s before timeScale; a count of 0 or less plays none but
                    // still prints the state.
                    for (int i = int.Parse(words[1]); i > 0; i--) {
                        Engine.Frame(1 / 60f);
                    }
                    break;
                case "click":
                    Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
                    Input.mouseButtonUp = true;
                    Engine.Frame(1 / 60f);
                    break;
                case "key":
                    Input.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
                    Engine.Frame(1 / 60f);
                    break;
                case "touch":
                    // No frame is played, so time stands still and the printed state shows only
                    // what the trigger handlers did; an unknown or inactive name makes Find return
                    // null and throws.
                    GameObject.Find(words[1]).SendMessage("OnTriggerEnter", GameObject.Find(words[2]).GetComponent<Collider>());
                    break;
                case "gui":
                    // Every word after gui must parse, but only the first four are used; fewer
                    // than four throws on n.
                    var n = words.Skip(1).Select(float.Parse).ToArray();
                    guiControl.buttoncalculations(n[0], n[1], n[2], n[3]);
                    Console.WriteLine($"xval {guiControl.xval} xdashval {guiControl.xdashval} ydashval {guiControl.ydashval} zval {guiControl.zval}");
                    break;
                default:
                    throw new FormatException("no such command");
            }
        } catch (Exception e) {
            // A failed line prints only this message and skips the state report.
            Console.WriteLine($"Can't read \"{line}\": {e.Message}");
            return;
        }
        // One line holds every value the tests compare as text, in this fixed order; the Playing
        // and Paused constants in GameTests match it piece by piece.
        Console.WriteLine($"timeScale {Time.timeScale} gamePaused {StaticVariables.gamePaused} toppled {StaticVariables._toppled} volume {AudioListener.volume} sound {soundButton.GetComponent<GUITexture>().texture.name} PlayAreaControls {playArea.activeSelf} PauseGame {pausePanel.activeSelf} kinematic {car.GetComponent<Rigidbody>().isKinematic}");
        foreach (var name in new[] { "Vehicle", "Jar", "Block", "Ball" }) {
            var transform = GameObject.Find(name).transform;
            Console.WriteLine($"{name} {transform.position} {transform.localRotation.eulerAngles}");
        }
    }
}
