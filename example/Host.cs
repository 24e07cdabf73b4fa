// The host's part of the engine: runs frames for one typed command and prints the screen as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns one line of text into input for Engine, such as clicks, typing, slider and dropdown
/// values, taps, held keys and waits, and runs the frames that each needs; show renders the active,
/// unhidden objects as text.
/// </summary>
public static class Host
{
    /// <summary>
    /// Runs one command and returns what it prints; a scene loaded by it gets its first frame.
    /// </summary>
    public static string Run(string line)
    {
        // RemoveEmptyEntries collapses runs of spaces, so "click  ok" gives the two words click
        // and ok, and a blank line gives no words and runs no command.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string output = words.Length == 0 ? "" : Command(words);
        // Engine.Load sets sceneFrames to 0, and a load asked for during a frame happens at that
        // frame's end. This loop therefore gives a newly loaded scene its first frame before the
        // output is returned. After an ordinary command, sceneFrames is already above 0 and the
        // loop does nothing.
        while (Engine.sceneFrames == 0 && !Engine.quit)
        {
            Engine.Frame();
        }
        return output;
    }

    static string Command(string[] words)
    {
        float number = 0;
        // Only the last word is tried as a number, and each case that needs one checks numbered,
        // so "wait soon" fails its guard and falls through to can't read.
        bool numbered = float.TryParse(words[words.Length - 1], out number);
        switch (words[0])
        {
            case "click" when words.Length == 2:
                Button button = Visible<Button>(words[1]);
                if (button == null)
                {
                    return "no button named " + words[1] + "\n";
                }
                button.onClick.Invoke();
                // This one frame after the listeners run lets the scripts' Update react to the
                // click before the command returns.
                Engine.Frame();
                return "";
            case "type" when words.Length >= 2:
                TMP_InputField field = Visible<TMP_InputField>(words[1]);
                if (field == null)
                {
                    return "no input field named " + words[1] + "\n";
                }
                // The words after the field name become its text, joined by single spaces; "type
                // name" with nothing after it sets the text to empty.
                field.text = string.Join(" ", words.Skip(2));
                Engine.Frame();
                return "";
            case "set" when words.Length == 3 && numbered:
                Slider slider = Visible<Slider>(words[1]);
                TMP_Dropdown dropdown = Visible<TMP_Dropdown>(words[1]);
                // Both components are looked up under the same name, so a visible slider wins over
                // a dropdown of that name.
                if (slider != null)
                {
                    slider.value = number;
                }
                else if (dropdown != null)
                {
                    // The cast drops the fraction, so "set size 2.7" picks option 2.
                    dropdown.value = (int)number;
                }
                else
                {
                    return "no slider or dropdown named " + words[1] + "\n";
                }
                Engine.Frame();
                return "";
            case "press" when words.Length == 2 || (words.Length == 3 && numbered):
                // Each tap is one frame with the key held and then one frame with nothing held, so
                // Input sees the key go down and come up again. For example, "press space 3" runs
                // six frames, and a count of 0 or below runs none.
                for (int tap = 0; tap < (words.Length == 3 ? (int)number : 1) && !Engine.quit; tap++)
                {
                    Engine.Frame(words[1]);
                    Engine.Frame();
                }
                return "";
            case "hold" when words.Length >= 3 && numbered:
                // The keys are every word between hold and the number, held together: "hold left
                // up 1.5" holds left and up for 90 frames.
                Frames(number, words.Skip(1).Take(words.Length - 2).ToArray());
                return "";
            case "wait" when words.Length == 2 && numbered:
                Frames(number);
                return "";
            case "show" when words.Length == 1:
                return Show();
        }
        return "can't read: " + string.Join(" ", words) + "\n";
    }

    static void Frames(float seconds, params string[] keys)
    {
        // Time is counted at 60 frames a second and rounded, so 0.5 gives 30 frames and 0.005
        // gives 0.3, which rounds to none. The loop also stops as soon as Engine.quit is set.
        for (int frame = 0; frame < Math.Round(seconds * 60) && !Engine.quit; frame++)
        {
            Engine.Frame(keys);
        }
    }

    static T Visible<T>(string name) where T : Component
    {
        // Scene lists only active objects, parents before children. Among objects that share a
        // name, the first one there that is shown and has a T is chosen, and a same-named object
        // without a T doesn't block it.
        GameObject found = Engine.Scene().Find(obj => obj.name == name && Shown(obj) && obj.GetComponent<T>() != null);
        return found == null ? null : found.GetComponent<T>();
    }

    /// <summary>
    /// An active object is hidden when it or a parent is scaled to 0.
    /// </summary>
    static bool Shown(GameObject obj)
    {
        // Only x and y of the local scale are checked, from the object up through every parent, so
        // a zero on any ancestor hides the whole branch.
        for (Transform part = obj.transform; part != null; part = part.parent)
        {
            if (part.localScale.x == 0 || part.localScale.y == 0)
            {
                return false;
            }
        }
        return true;
    }

    static string Show()
    {
        StringBuilder screen = new StringBuilder("scene " + Engine.sceneName + "\n");
        List<GameObject> scene = Engine.Scene();
        // Cameras and sounds are listed from every active object, even one scaled to 0; only the
        // second pass below filters by Shown.
        foreach (GameObject obj in scene)
        {
            Camera camera = obj.GetComponent<Camera>();
            AudioSource sound = obj.GetComponent<AudioSource>();
            if (camera != null && camera.enabled)
            {
                screen.Append("camera " + obj.name + " x " + obj.transform.position.x.ToString("0.##") + "\n");
            }
            if (sound != null)
            {
                screen.Append("sound " + obj.name + " volume " + sound.volume.ToString("0.##") + "\n");
            }
        }
        foreach (GameObject obj in scene.Where(Shown))
        {
            StringBuilder line = new StringBuilder(obj.name);
            TMP_Text text = obj.GetComponent<TMP_Text>();
            Animator animator = obj.GetComponent<Animator>();
            if (text != null && text.enabled && text.text != "")
            {
                // Later lines of a multi-line text get four spaces of indent under this object's
                // entry.
                line.Append(": " + text.text.Replace("\n", "\n    "));
            }
            if (obj.GetComponent<Button>() != null)
            {
                line.Append(" [button]");
            }
            if (obj.GetComponent<TMP_InputField>() != null)
            {
                line.Append(" [input: " + obj.GetComponent<TMP_InputField>().text + "]");
            }
            if (obj.GetComponent<Slider>() != null)
            {
                line.Append(" [slider " + obj.GetComponent<Slider>().value.ToString("0.##") + "]");
            }
            if (obj.GetComponent<TMP_Dropdown>() != null)
            {
                line.Append(" [dropdown " + obj.GetComponent<TMP_Dropdown>().value + "]");
            }
            if (obj.GetComponent<Image>() != null && obj.GetComponent<Image>().sprite != null)
            {
                line.Append(" [image " + obj.GetComponent<Image>().sprite.name + "]");
            }
            if (obj.GetComponent<SpriteRenderer>() != null)
            {
                line.Append(" at (" + obj.transform.position.x.ToString("0.##") + ", " + obj.transform.position.y.ToString("0.##") + ")");
            }
            if (animator != null)
            {
                // An Animator with no true flags still appends a space, so its object passes the
                // length test below and is listed by name alone after TrimEnd.
                line.Append(" " + string.Join(" ", animator.flags.Where(flag => flag.Value).Select(flag => flag.Key)));
            }
            if (line.Length > obj.name.Length)
            {
                screen.Append(line.ToString().TrimEnd() + "\n");
            }
        }
        return screen.ToString();
    }
}
