// The example's commands, each a line: what a person's taps, typing and waiting would give the app.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Each frame that a command runs advances time by this step, so "wait 2" runs 2 / (1/30) = 60
    /// frames.
    /// </summary>
    public const float FrameTime = 1f / 30;

    public static void Execute(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Empty or all-space lines do nothing, since RemoveEmptyEntries leaves no words.
        if (words.Length == 0)
            return;
        switch (words[0])
        {
            case "type":
                // The words after the object's name are rejoined with single spaces, so "type
                // PhoneInput a  b" sets "a b"; runs of spaces collapse because the split dropped
                // the empty entries.
                Find(words[1])?.GetComponent<InputField>().text = string.Join(' ', words.Skip(2));
                break;
            case "send":
                // The optional fourth word is the message's one argument; with only three words
                // the method gets null.
                Find(words[1])?.SendMessage(words[2], words.Length > 3 ? words[3] : null);
                break;
            case "wait":
                // Seconds are rounded to whole frames, e.g. "wait 0.5" gives 15 frames and "wait
                // 0.01" gives 0.3, rounded to none; the loop stops early once the app asks to
                // quit.
                for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameTime); i > 0 && !Host.QuitRequested; i--)
                    Host.Frame(FrameTime);
                break;
            case "touch":
                var points = words.Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
                // Numbers pair up as x y per finger; an odd last number is dropped by the integer
                // halving, so "touch 10 20 30" gives one finger at (10, 20).
                Host.Touch(Enumerable.Range(0, points.Length / 2).Select(i => new Vector2(points[2 * i], points[2 * i + 1])).ToArray());
                // One frame runs right away so that the scripts see this input before Host.Frame
                // clears it at the frame's end.
                Host.Frame(FrameTime);
                break;
            case "click":
                Host.Click();
                Host.Frame(FrameTime);
                break;
            case "net":
                // Any word other than "off" turns the network back on.
                Host.Reachability = words[1] == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
                break;
            case "set":
                Set(words[1], words[2], words[3]);
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("Unknown command: " + line);
                break;
        }
    }

    /// <summary>
    /// Logs and returns null when nothing matches, so each caller must check for null.
    /// </summary>
    static GameObject Find(string name)
    {
        var found = GameObject.Find(name);
        if (found == null)
            Console.WriteLine("No active object " + name);
        return found;
    }

    /// <summary>Sets a public field or property of one of the object's components, as the inspector or a drag would.</summary>
    static void Set(string objectName, string memberName, string value)
    {
        var gameObject = Find(objectName);
        if (gameObject == null)
            return;
        // Components are tried in the order GetComponents gives; on each, a writable public
        // property beats a public field of the same name, and the first match ends the search.
        foreach (var component in gameObject.GetComponents<Component>())
        {
            var type = component.GetType();
            if (type.GetProperty(memberName) is PropertyInfo property && property.CanWrite)
            {
                property.SetValue(component, Read(value, property.PropertyType));
                return;
            }
            if (type.GetField(memberName) is FieldInfo field)
            {
                field.SetValue(component, Read(value, field.FieldType));
                return;
            }
        }
        Console.WriteLine("No member " + memberName + " on " + objectName);
    }

    /// <summary>
    /// Enums are parsed by member name, as in "set ControlObject Status OTHERCHURCH"; other types
    /// go through Convert with the invariant culture, so "0.5" parses with a dot whatever the
    /// machine's locale.
    /// </summary>
    static object Read(string value, Type type) =>
        type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);

    /// <summary>
    /// Prints the scene's name and then one line for each active object: its label text, its
    /// sprite's name, "dimmed" and a camera's position and angles where they apply.
    /// </summary>
    static void Show()
    {
        Console.WriteLine("scene " + Host.Scene);
        foreach (var gameObject in Host.Objects.Where(o => o.activeInHierarchy))
        {
            string text = gameObject.GetComponent<Text>() is Text label ? $" \"{label.text}\"" : "";
            var image = gameObject.GetComponent<Image>();
            string sprite = image?.sprite != null ? $" [{image.sprite.name}]" : "";
            // Only the red channel is checked: a grey of (0.5, 0.5, 0.5) shows as dimmed, while
            // white does not.
            string color = image != null && image.color.r < 1 ? " dimmed" : "";
            string view = gameObject.GetComponent<Camera>() != null ? $" at {gameObject.transform.position} facing {gameObject.transform.eulerAngles}" : "";
            Console.WriteLine(gameObject.name + text + sprite + color + view);
        }
    }
}
