// The host's part, done by the Unity player on a phone: builds each scene the scripts load by name, with the
// values the inspector would have set, runs frames, takes typed touches, contacts and the back key, and
// prints what the screen shows. It stands in for the host and is not the engine.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Player
{
    /// <summary>
    /// Registers each builder under the exact, case-sensitive name Engine.Load looks up, such as
    /// "Highscore" and "Result"; loading a name not listed here makes the dictionary throw.
    /// </summary>
    static Player()
    {
        Engine.scenes["start"] = Player.Title;
        Engine.scenes["choice"] = () => Player.Add<ChoiceButton>(new GameObject("Menu"));
        Engine.scenes["Highscore"] = Player.Highscores;
        // Four bricks worth 500 each, with the best stored under "Stage1"; stage 2 has six bricks
        // worth 300. The last argument is the scene's own name, kept for replaying it.
        Engine.scenes["stage1"] = () => Player.Stage(1, 4, 500, "Stage1", "stage1");
        Engine.scenes["stage2"] = () => Player.Stage(2, 6, 300, "Stage2", "stage2");
        Engine.scenes["Result"] = Player.Result;
        Engine.scenes["stop"] = () => Player.Add<StopButton>(new GameObject("Pause"));
    }

    public static void Main()
    {
        Console.Write(Player.Begin("start"));
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            Console.Write(Player.Command(line));
        }
    }

    // Loads the scene anew, with the finger up and nothing quit, runs its first frame and returns the screen.
    public static string Begin(string scene)
    {
        // These statics outlive earlier runs, so they are reset here; released and held need no
        // reset because Step clears them after each frame.
        Application.hasQuit = false;
        Input.touching = false;
        Engine.Load(scene, false);
        // The first frame runs Start, Update and OnGUI, so texts and buttons hold their values
        // before the first print.
        Player.Step();
        return Player.Print();
    }

    // Runs one typed command and returns the screen it leaves, or one line of error that changes nothing.
    public static string Command(string line)
    {
        var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var verb = word.Length > 0 ? word[0] : string.Empty;
        // Parsed in the invariant culture, so "0.5" reads alike in any locale; a word that is not
        // a number becomes NaN for the checks below.
        var number = word.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : float.NaN).ToArray();
        var named = word.Skip(1).Select(GameObject.Find).ToArray();
        // A command is accepted only with the right arguments: two numbers for touch and tap, two
        // existing object names for hit and enter, one number at or above zero for wait (NaN
        // fails), and none for release and back. Anything else returns before input changes or a
        // frame runs.
        var known = word.Length == 3 && (verb == "touch" || verb == "tap") && !number.Any(float.IsNaN)
            || word.Length == 3 && (verb == "hit" || verb == "enter") && !named.Contains(null)
            || word.Length == 2 && verb == "wait" && number[0] >= 0
            || word.Length == 1 && (verb == "release" || verb == "back");
        if (!known)
        {
            return "error: unknown command or object: " + line + "\n";
        }
        switch (verb)
        {
            case "touch":
            case "tap":
                // Typed points count from the top left like GUI rects, but mousePosition counts
                // from the bottom: tap 240 300 puts the finger at 240,500, and GUI.Button flips it
                // back to 300.
                Input.mousePosition = new Vector3(number[0], UnityEngine.Screen.height - number[1], 0);
                // touch holds the finger until a release command; tap never holds it and reports
                // only a release.
                Input.touching = verb == "touch";
                Input.released = verb == "tap";
                break;
            case "release":
                Input.released = Input.touching;
                Input.touching = false;
                break;
            case "back":
                Input.held = KeyCode.Escape;
                break;
            case "hit":
                // Engine.Frame detects no contacts, so they come only from this command; each side
                // gets a Collision naming the other, and the first named object is told first.
                Engine.Send(named[0], "OnCollisionEnter", new Collision(named[1]));
                Engine.Send(named[1], "OnCollisionEnter", new Collision(named[0]));
                break;
            case "enter":
                // Unlike hit, the second object is told first; each side receives the other's
                // Collider, which is null for an object without one.
                Engine.Send(named[1], "OnTriggerEnter", named[0].GetComponent(typeof(Collider)));
                Engine.Send(named[0], "OnTriggerEnter", named[1].GetComponent(typeof(Collider)));
                break;
        }
        // Seconds become whole frames of 1/32 s: wait 1 runs 32 frames, and wait 0 runs none and
        // only prints. Every other command runs one frame.
        var frames = verb == "wait" ? (int)Math.Round(number[0] / Engine.frameLength) : 1;
        for (var i = 0; i < frames && !Application.hasQuit; i++)
        {
            Player.Step();
        }
        return Application.hasQuit ? string.Empty : Player.Print();
    }

    // One frame, and where it loaded a scene one more, so that the new scene is drawn.
    static void Step()
    {
        // True when a pending load ran; the new objects have had only Awake, so a second frame
        // runs their Start, Update and OnGUI before printing.
        var loaded = Engine.Frame();
        // Cleared after the first frame, so the extra frame after a load sees no tap, and a button
        // at the same spot in the new scene stays unpressed.
        Input.released = false;
        Input.held = KeyCode.None;
        if (loaded && !Application.hasQuit)
        {
            Engine.Frame();
        }
    }

    static string Print()
    {
        // Distinct scene names of the live objects in list order, so a paused stage prints "stage1
        // stop".
        var screen = new StringBuilder("scene: " + string.Join(" ", Engine.objects.Select(o => o.scene).Distinct()) + "\n");
        foreach (var text in Engine.objects.Select(o => (GUIText)o.GetComponent(typeof(GUIText))).Where(t => t != null))
        {
            screen.Append("text: " + text.text + " (" + text.fontSize + ")\n");
        }
        foreach (var button in Engine.buttons)
        {
            screen.Append("button: " + button + "\n");
        }
        // Every object with a Collider: "body" with its velocity when it has a Rigidbody, else
        // "object".
        foreach (var solid in Engine.objects.Where(o => o.GetComponent(typeof(Collider)) != null))
        {
            var at = solid.transform.position;
            var body = solid.rigidbody;
            var moving = body == null ? string.Empty : string.Format(CultureInfo.InvariantCulture, " moving {0:0.00},{1:0.00}", body.velocity.x, body.velocity.y);
            screen.Append(string.Format(CultureInfo.InvariantCulture, "{0}: {1} at {2:0.00},{3:0.00}{4}\n", body == null ? "object" : "body", solid.name, at.x, at.y, moving));
        }
        foreach (var sound in Engine.sounds)
        {
            screen.Append("sound: " + sound + "\n");
        }
        Engine.sounds.Clear();
        return screen.ToString();
    }

    // Adds a script with the inspector values every screen script shares: fontSize 40 and a plain skin.
    static T Add<T>(GameObject owner) where T : Component
    {
        // AddComponent runs Awake at once, so Awake sees the field defaults; only Start and later
        // see the values set below or by the caller.
        var script = (T)owner.AddComponent(typeof(T));
        foreach (var field in typeof(T).GetFields())
        {
            if (field.Name == "fontSize")
            {
                field.SetValue(script, 40);
            }
            if (field.FieldType == typeof(GUISkin))
            {
                field.SetValue(script, new GUISkin());
            }
        }
        return script;
    }

    static GameObject Text(string name, string text)
    {
        var owner = new GameObject(name);
        Player.Add<GUIText>(owner).text = text;
        return owner;
    }

    static GameObject Solid(string name, string tag, float x, float y, bool body)
    {
        var solid = new GameObject(name);
        solid.tag = tag;
        solid.transform.position = new Vector3(x, y, 0);
        if (body)
        {
            Player.Add<Rigidbody>(solid);
        }
        Player.Add<Collider>(solid);
        return solid;
    }

    static void Camera()
    {
        Player.Add<Camera>(new GameObject("Main Camera"));
    }

    static void Title()
    {
        Player.Camera();
        var title = Player.Add<Language>(Player.Text("Title", string.Empty));
        title.JaString = "ブロック崩し";
        title.EnString = "Brick Break";
        Player.Add<Button>(new GameObject("Menu"));
        Player.Add<Exit>(new GameObject("Exit"));
    }

    static void Highscores()
    {
        Player.Add<HighscoreTitle>(Player.Text("Title", "Highscore"));
        Player.Add<Highscore>(Player.Text("Stage1", string.Empty)).key = "Stage1";
        Player.Add<Highscore>(Player.Text("Stage2", string.Empty)).key = "Stage2";
        Player.Add<HighscoreButton>(new GameObject("Menu"));
    }

    static GameObject Ball()
    {
        // The ball waits at 0,-3.5, just above the bar. Direction 1,1 at speed 5 matches the
        // launch the tests expect: 5/√2 ≈ 3.54 on each axis.
        var ball = Player.Add<Bullet>(Player.Solid("Bullet", "Bullet", 0, -3.5f, true));
        ball.x = 1;
        ball.y = 1;
        ball.speed = 5;
        ball.collisionTag = "Brick";
        ball.sound = new AudioClip { name = "bar" };
        return ball.gameObject;
    }

    static void Stage(int kind, int bricks, int worth, string key, string name)
    {
        Player.Camera();
        var move = Player.Add<Move>(Player.Solid("Bar", "Bar", 0, -4, true));
        move.useX = true;
        move.minX = -2.5f;
        move.maxX = 2.5f;
        move.kind = kind;
        move.speed = 10;
        Player.Ball();
        for (var i = 1; i <= bricks; i++)
        {
            // One unit apart, centred on x 0 at height 3: four bricks give -1.5, -0.5, 0.5 and
            // 1.5; six give -2.5 to 2.5.
            var brick = Player.Add<Brick>(Player.Solid("Brick" + i, "Brick", i - (bricks + 1) / 2f, 3, false));
            brick.sound = new AudioClip { name = "brick" };
            brick.score = worth;
        }
        Player.Add<WallTrigger>(Player.Solid("Wall", "Untagged", 0, -5.5f, false)).colliderTag = "Bullet";
        var score = Player.Add<ScoreText>(Player.Text("Score", string.Empty));
        score.numberOfBricks = bricks;
        // This second ball leaves Engine.objects at once, so it is never updated, printed or found
        // by name; ScoreText keeps it as the template copied into "Bullet(Clone)". Its Awake has
        // run, and this removal sends no OnDestroy.
        score.bullet = Player.Ball();
        Engine.objects.Remove(score.bullet);
        score.JaString = "ボール追加";
        score.EnString = "Add ball";
        score.key = key;
        score.thisStage = name;
        Player.Add<TimeText>(Player.Text("Time", string.Empty));
    }

    static void Result()
    {
        // Texts print in object order, so this order is the order of the result lines.
        Player.Add<ResultBrickText>(Player.Text("Bricks", string.Empty));
        Player.Add<ResultBulletText>(Player.Text("Balls", string.Empty));
        Player.Add<ResultTimeText>(Player.Text("Time", string.Empty));
        Player.Add<ResultScoreText>(Player.Text("Title", "Result"));
        Player.Add<ResultTotalScore>(Player.Text("Total", string.Empty));
        Player.Add<ResultButton>(new GameObject("Menu"));
    }
}
