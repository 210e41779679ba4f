// Runs the frames and takes the player's clicks and keys as typed lines; prints what the player would see.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Feeds typed commands to the engine. The constructor registers the scene builders, loads the
/// starting scene and runs one frame so its boxes print. Run advances frames, presses a key, or
/// acts on the object named by the second word. Frame steps the engine and prints the box text only
/// when it differs from the text held in shown.
/// </summary>
public class Game
{
    readonly TextWriter output;
    /// <summary>
    /// Last box line printed; it is emptied on a scene load so the new scene's boxes print even if
    /// their text is identical.
    /// </summary>
    string shown = "";

    public Game(string scene, TextWriter output)
    {
        this.output = output;
        Scenes.Register();
        Engine.Load(scene);
        output.WriteLine("scene " + scene);
        Frame();
    }

    // Returns false once the game has quit.
    public bool Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "wait")
        {
            // Seconds at 60 frames each: "wait 0.5" gives 30 frames, "wait 0.01" rounds 0.6 up to
            // 1, and zero or a negative number runs none.
            double frames = Math.Round(Number(words[1]) * 60);
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }
        else if (words.Length == 2 && words[0] == "key")
        {
            Engine.Press(Enum.Parse<KeyCode>(words[1]));
        }
        else if (words.Length >= 2)
        {
            GameObject target = GameObject.Find(words[1]);
            if (target == null)
            {
                output.WriteLine("no object " + words[1]);
            }
            else if (words[0] == "click")
            {
                // An object without a Button is ignored by the null-conditional call.
                target.GetComponent<Button>()?.onClick.Invoke();
            }
            else if (words[0] == "hit")
            {
                Engine.Send(target, "OnCollisionEnter", new Collision());
            }
            else if (words[0] == "turn" && words.Length == 5)
            {
                target.transform.eulerAngles = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
            }
            else if (words[0] == "show")
            {
                Rigidbody body = target.GetComponent<Rigidbody>();
                output.WriteLine(target.name + " position " + Show(target.transform.position) + " rotation " + Show(target.transform.eulerAngles)
                    + (body == null ? "" : " velocity " + Show(body.velocity)));
            }
        }
        // Checked after every command, so a click that quits ends the loop in Program.
        if (Engine.Quitting)
        {
            output.WriteLine("quit");
        }
        return !Engine.Quitting;
    }

    void Frame()
    {
        string loaded = Engine.Frame();
        string boxes = string.Join(" | ", Engine.Boxes);
        if (boxes != shown)
        {
            output.WriteLine(boxes);
            shown = boxes;
        }
        if (loaded != null)
        {
            output.WriteLine("scene " + loaded);
            shown = "";
        }
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static string Show(Vector3 v)
    {
        // "0.##" keeps at most two decimals and drops trailing zeros: 2 prints as 2 and 0.126 as
        // 0.13.
        return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
    }
}
