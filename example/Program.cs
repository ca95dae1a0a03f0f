// The start: plays the engine's part. Loads MainMenu, then reads the player's commands from
// standard input, one a line, until the input ends: load, click, touch, wait, rate and show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Start runs once before any input is read, so the first command already acts on MainMenu.
    /// Each line is then run on its own: an exception from a command is printed with its stack
    /// trace and the loop reads the next line. One failing command doesn't end the run; only the
    /// end of input does.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e);
            }
        }
    }

    /// <summary>
    /// A new world on MainMenu, as the engine starts the first scene.
    /// </summary>
    public static void Start()
    {
        // Register fills Engine.scenes, the table that Load checks names against, so it comes
        // after Reset and before the first LoadScene. Every scene load in this file is followed by
        // EndOfFrame, here and in Load.
        Engine.Reset();
        Scenes.Register();
        SceneManager.LoadScene("MainMenu");
        Engine.EndOfFrame();
    }

    public static void Run(string line)
    {
        // With a count of 2 the line splits at most once: "touch JackpotPickUp1 3" gives "touch"
        // and "JackpotPickUp1 3", so the argument keeps its own spaces for Touch to split again.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        // A blank or all-space line gives no words and is skipped without being echoed.
        if (words.Length == 0)
        {
            return;
        }
        // The echo puts each command before its output, so a log shows which result belongs to
        // which line.
        Console.WriteLine("> " + line.Trim());
        // Spaces left between the command and its argument are trimmed. A command with no argument
        // gets the empty string, so "load" alone prints "no scene named ".
        string argument = words.Length > 1 ? words[1].Trim() : string.Empty;
        // Command words are matched exactly, so "Load" or "SHOW" falls through to the
        // unknown-command message.
        switch (words[0])
        {
            case "load":
                Load(argument);
                break;
            case "click":
                Click(argument);
                break;
            case "touch":
                Touch(argument);
                break;
            case "wait":
                Wait(argument);
                break;
            case "rate":
                Rate(argument);
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + words[0] + " (load, click, touch, wait, rate, show)");
                break;
        }
    }

    /// <summary>
    /// Only the names registered in Scenes.Register can be loaded: MainMenu, NormalMode,
    /// TimeAttackMode and BallShop. Any other name, or a different case, is refused before
    /// LoadScene is called.
    /// </summary>
    static void Load(string sceneName)
    {
        if (!Engine.scenes.ContainsKey(sceneName))
        {
            Console.WriteLine("no scene named " + sceneName);
            return;
        }
        SceneManager.LoadScene(sceneName);
        Engine.EndOfFrame();
    }

    /// <summary>
    /// Presses the active button of that name; one that is hidden, or under a canvas that is off,
    /// can't be pressed.
    /// </summary>
    static void Click(string name)
    {
        // All objects of that name that carry a Button are gathered first, then the first one
        // active in the hierarchy is picked, in AllTransforms order. Keeping both lets the
        // messages differ: no such button at all, or only inactive ones.
        List<Transform> named = Engine.AllTransforms().FindAll(t => t.gameObject.name == name && t.gameObject.GetComponent<Button>() != null);
        Transform found = named.Find(t => t.gameObject.activeInHierarchy);
        if (named.Count == 0)
        {
            Console.WriteLine("no button named " + name);
            return;
        }
        // A button also counts as hidden when its Button component is disabled, or when a Canvas
        // on it or on any ancestor is off. CloseHelpButton is hidden this way while HelpCanvas's
        // Canvas is disabled.
        if (found == null || !found.gameObject.GetComponent<Button>().enabled || UnderCanvasOff(found))
        {
            Console.WriteLine("button " + name + " is hidden");
            return;
        }
        // Invoke runs the listeners that Scenes.Wire added to this Button. On TapToStartButton
        // that is ScoreManager.StartGame, then the call that deactivates the button.
        found.gameObject.GetComponent<Button>().onClick.Invoke();
        // One Engine.Frame follows each press, as after touch and rate.
        Engine.Frame();
    }

    /// <summary>
    /// Walks from t itself up to the root, so a disabled Canvas on the button's own object counts
    /// as well as one on any parent. An enabled Canvas doesn't stop the walk.
    /// </summary>
    static bool UnderCanvasOff(Transform t)
    {
        for (; t != null; t = t.parent)
        {
            Canvas canvas = t.gameObject.GetComponent<Canvas>();
            if (canvas != null && !canvas.enabled)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The ball meets the first active object of that name whose collider is on (or the Nth, for
    /// "touch NAME N"): a trigger is entered, a solid collider is hit. Both sides' scripts get the
    /// message.
    /// </summary>
    static void Touch(string argument)
    {
        // A last word that parses as an int is taken as the 1-based index and cut off the name:
        // "touch ScoringMarker 2" looks for the second ScoringMarker. A single word is a name with
        // index 1.
        string[] words = argument.Split(' ');
        string name = argument;
        int number = 1;
        if (words.Length > 1 && int.TryParse(words[words.Length - 1], out number))
        {
            name = argument.Substring(0, argument.LastIndexOf(' '));
        }
        // Only the Field scenes build an object with BallManager, so in MainMenu or BallShop touch
        // stops here.
        BallManager ball = UnityEngine.Object.FindObjectOfType<BallManager>();
        if (ball == null)
        {
            Console.WriteLine("no ball in this scene");
            return;
        }
        Collider2D ballCollider = ball.GetComponent<Collider2D>();
        // Matches must be active and have an enabled Collider2D. The jackpot pickups are built
        // with their collider off, so they can't be touched until it is turned on. Each flipper
        // set copy has the same child names, so the index picks among copies in AllTransforms
        // order.
        List<Transform> touchable = Engine.AllTransforms().FindAll(t => t.gameObject.name == name && t.gameObject.activeInHierarchy && t.gameObject.GetComponent<Collider2D>() != null && t.gameObject.GetComponent<Collider2D>().enabled);
        // An index of 0, a negative one, or one past the matches gives no target; "touch BestLine
        // 3" with only two matches finds nothing.
        Transform found = number >= 1 && number <= touchable.Count ? touchable[number - 1] : null;
        if (found == null)
        {
            Console.WriteLine("nothing named " + name + " can be touched");
            return;
        }
        // The ball's own collider is checked only after a target is found, so a bad name is
        // reported first.
        if (!ballCollider.enabled)
        {
            Console.WriteLine("the ball's collider is off");
            return;
        }
        Collider2D other = found.gameObject.GetComponent<Collider2D>();
        // The ball gets the message first, then the target. Each side gets the other's collider:
        // directly for a trigger, and wrapped in a Collision2D for a solid one. This follows how
        // Scenes.Trigger and Scenes.Solid built them.
        if (other.isTrigger)
        {
            Engine.Send(ball.gameObject, "OnTriggerEnter2D", other);
            Engine.Send(other.gameObject, "OnTriggerEnter2D", ballCollider);
        }
        else
        {
            Engine.Send(ball.gameObject, "OnCollisionEnter2D", new Collision2D { collider = other });
            Engine.Send(other.gameObject, "OnCollisionEnter2D", new Collision2D { collider = ballCollider });
        }
        Engine.Frame();
    }

    static void Wait(string seconds)
    {
        // The invariant culture makes "1.5" parse the same on any machine. A negative time is
        // refused, while 0 is accepted and runs no frame.
        if (!float.TryParse(seconds, NumberStyles.Float, CultureInfo.InvariantCulture, out float time) || time < 0)
        {
            Console.WriteLine("wait takes seconds, such as: wait 1.5");
            return;
        }
        // The time becomes a whole count of frames, rounded to the nearest with ties to even. A
        // time of 2.5 frame lengths runs 2 frames, and one under half a frame length runs none.
        for (int frames = (int)Math.Round(time / Engine.FrameLength); frames > 0; frames--)
        {
            Engine.Frame();
        }
    }

    static void Rate(string answer)
    {
        // Enum.TryParse also takes a number such as "7" and gives a value with no name; IsDefined
        // turns such values away. Names are matched with case.
        if (!Enum.TryParse(answer, out MNDialogResult result) || !Enum.IsDefined(typeof(MNDialogResult), result))
        {
            Console.WriteLine("rate takes RATED, REMIND or DECLINED");
            return;
        }
        // Answer reports whether a popup took the answer; when none was open, no Frame runs.
        if (!MobileNativeRateUs.Answer(result))
        {
            Console.WriteLine("no rating popup is open");
            return;
        }
        Engine.Frame();
    }

    /// <summary>
    /// The active scene, each active object with its text and the parts of it that are off
    /// (renderers, images, texts, canvases, colliders), then the saved PlayerPrefs.
    /// </summary>
    static void Show()
    {
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
        foreach (Transform t in Engine.AllTransforms())
        {
            // An inactive object is skipped, and so is everything under it, since its children are
            // inactive in the hierarchy too.
            if (!t.gameObject.activeInHierarchy)
            {
                continue;
            }
            // depth counts ancestors, and the indent is 2*depth+2 spaces: a root object gets 2,
            // its child 4, a grandchild 6.
            int depth = 0;
            for (Transform p = t.parent; p != null; p = p.parent)
            {
                depth++;
            }
            string line = new string(' ', 2 * depth + 2) + t.gameObject.name;
            Text text = t.gameObject.GetComponent<Text>();
            if (text != null)
            {
                line += " \"" + text.text + "\"";
            }
            List<string> off = new List<string>();
            foreach (Component c in t.gameObject.GetComponents<Component>())
            {
                // Any disabled Renderer is listed, but among Behaviours only Image, Text, Canvas
                // and Collider2D are; a disabled Button or script is not shown. A line then reads
                // like "JackpotIcon1 (off: SpriteRenderer)".
                if ((c is Renderer r && !r.enabled) || (c is Behaviour b && !b.enabled && (c is Image || c is Text || c is Canvas || c is Collider2D)))
                {
                    off.Add(c.GetType().Name);
                }
            }
            if (off.Count > 0)
            {
                line += " (off: " + string.Join(", ", off) + ")";
            }
            Console.WriteLine(line);
        }
        Console.WriteLine("saved:");
        // The saved file's lines are printed as they stand. When nothing has been saved yet,
        // "saved:" has nothing under it.
        if (File.Exists(PlayerPrefs.FilePath))
        {
            foreach (string saved in File.ReadAllLines(PlayerPrefs.FilePath))
            {
                Console.WriteLine("  " + saved);
            }
        }
    }
}
