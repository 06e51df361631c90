// Does the engine's part: builds each level as its scene would and plays the commands typed.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Plays level 0, then runs one command per input line until input ends or Application.Quit
    /// sets quitCalled.
    /// </summary>
    public static void Main()
    {
        Load(0);
        string line;
        while (!Application.quitCalled && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    public static void Load(int level)
    {
        // Indexed by level number, as Engine.Load and Application.LoadLevel take it; entry 2 has
        // no builder.
        Engine.levels = new Action[] { BuildMenu, BuildGame, null, BuildCutscene, BuildFinish };
        Engine.Load(level);
    }

    public static void Run(string line)
    {
        // Runs of spaces are dropped, so an empty line has no words[0] and is reported below as
        // unreadable.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words[0])
            {
                case "click":
                    try
                    {
                        // If Find or the handler throws, the finally block still lets one frame
                        // pass before the error reaches the catch.
                        Find(words[1]).GetComponent<Button>().onClick();
                    }
                    finally
                    {
                        Engine.Frames(1);
                    }
                    break;
                case "press":
                    // The key is held for the given frame count, default 1, then released for one
                    // more frame; Engine.Frames clears released after that frame, so GetKeyUp is
                    // true once and press A 10 takes 11 frames.
                    KeyCode key = Enum.Parse<KeyCode>(words[1]);
                    int frames = words.Length > 2 ? int.Parse(words[2]) : 1;
                    Input.held.Add(key);
                    Engine.Frames(frames);
                    Input.held.Remove(key);
                    Input.released = key;
                    Engine.Frames(1);
                    break;
                case "touch":
                    GameObject first = Find(words[1]), second = Find(words[2]);
                    // Each side gets OnTriggerEnter2D with the other's collider, first before
                    // second; without a Collider2D, null is passed.
                    first.SendMessage("OnTriggerEnter2D", second.GetComponent<Collider2D>());
                    second.SendMessage("OnTriggerEnter2D", first.GetComponent<Collider2D>());
                    Engine.Frames(1);
                    break;
                case "wait":
                    Engine.Frames(int.Parse(words[1]));
                    break;
                case "show":
                    Show();
                    break;
                default:
                    throw new FormatException();
            }
        }
        catch (Exception e)
        {
            // Only InvalidOperationException, as Find throws, prints its message; bad numbers,
            // unknown keys or commands, and game errors wrapped by SendMessage's reflective call
            // all print the line as unreadable.
            Console.WriteLine(e is InvalidOperationException ? e.Message : "cannot read: " + line);
        }
    }

    /// <summary>
    /// GameObject.Find gives null for an absent or inactive name; this turns that into an error
    /// whose message Run prints.
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name) ?? throw new InvalidOperationException(name + " is not active");

    static void Show()
    {
        Console.WriteLine("level " + Application.loadedLevel);
        // Each active object gives a line such as Player (0, 0) velocity (0, 16) solid, each part
        // after the position only when that component exists.
        foreach (GameObject gameObject in Engine.objects.FindAll(gameObject => gameObject.activeInHierarchy))
        {
            Console.WriteLine(gameObject.name + Pair(gameObject.transform.position.x, gameObject.transform.position.y)
                + (gameObject.GetComponent<Rigidbody2D>() is Rigidbody2D body ? " velocity" + Pair(body.velocity.x, body.velocity.y) : "")
                + (gameObject.GetComponent<Collider2D>() is Collider2D collider ? (collider.isTrigger ? " trigger" : " solid") : "")
                + (gameObject.GetComponent<AudioSource>() is AudioSource sound ? " plays " + sound.plays : ""));
        }
    }

    /// <summary>
    /// At most three decimals with trailing zeros dropped: 1.23456 prints as 1.235 and 2 as 2.
    /// </summary>
    static string Pair(float x, float y) => $" ({x:0.###}, {y:0.###})";

    static void BuildMenu()
    {
        StartScene menu = new GameObject("Menu").AddComponent<StartScene>();
        AddButton("Start", menu.onStartClick);
        AddButton("Exit", menu.onExitClick);
    }

    static void BuildCutscene()
    {
        Cutscene cutscene = new GameObject("Cutscene").AddComponent<Cutscene>();
        cutscene.a = new GameObject("a");
        cutscene.b = new GameObject("b");
        cutscene.c = new GameObject("c");
        cutscene.d = new GameObject("d");
    }

    static void BuildGame()
    {
        // Player starts at x 0 and PlayerB at x -1, both solid with bodies; only Player gets
        // coll_brideground.
        GameObject player = AddCollider("Player", false);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<coll_brideground>();
        GameObject playerB = AddCollider("PlayerB", false, -1);
        playerB.AddComponent<Rigidbody2D>();
        CharCont charCont = new GameObject("CharCont").AddComponent<CharCont>();
        charCont.playerA = player;
        charCont.playerB = playerB;
        charCont.jumpin = new GameObject("JumpSound").AddComponent<AudioSource>();
        charCont.dyin = new GameObject("DieSound").AddComponent<AudioSource>();
        charCont.jumpbutton = AddButton("Jump", charCont.onJump);
        charCont.throwbutton = AddButton("Throw", charCont.onThrow);
        GameScene gameScene = new GameObject("GameScene").AddComponent<GameScene>();
        gameScene.goc = new GameObject("Panel");
        // As children of Panel, Retry and Home are inactive in the hierarchy whenever Panel is.
        AddButton("Retry", gameScene.Retry).transform.parent = gameScene.goc.transform;
        AddButton("Home", gameScene.Home).transform.parent = gameScene.goc.transform;
        GameObject obstacle = AddCollider("Obstacle", true, 5);
        obstacle.AddComponent<Scrollr>();
        Obs obs = obstacle.AddComponent<Obs>();
        obs.player = player;
        obs.playerb = playerB;
        // The obstacle and CharCont play the same DieSound source.
        obs.b = charCont.dyin;
        obs.parti = new GameObject("Particles");
        obs.parti.SetActive(false);
        AddCollider("Bridge", true).AddComponent<bridecol>();
        AddCollider("floor", false);
    }

    static void BuildFinish()
    {
        AddCollider("Finish", true).AddComponent<ontri>();
        AddCollider("Player", false);
    }

    static GameObject AddButton(string name, Action onClick)
    {
        GameObject button = new GameObject(name);
        button.AddComponent<Button>().onClick = onClick;
        return button;
    }

    static GameObject AddCollider(string name, bool isTrigger, float x = 0)
    {
        // The nested initializer sets the position on the Transform the constructor already added
        // instead of replacing it.
        GameObject gameObject = new GameObject(name) { transform = { position = new Vector3(x, 0, 0) } };
        gameObject.AddComponent<Collider2D>().isTrigger = isTrigger;
        return gameObject;
    }
}
