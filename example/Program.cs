// The start: builds the scripts' objects as their scene would and plays a frame a line of input.
using System;
using System.Linq;
using IngameDebugConsole;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Treats each line of standard input as one frame for a console object and a DebugConsoleHide
/// object with three square zones. A line starting with "&gt; " runs the rest as a console command.
/// Any other line is split into words that set the mouse, held keys or released keys. After the
/// Update pass the input is cleared, and one state line is printed: the popup flag, then each scene
/// object's name and position, plus size for RectTransforms.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var console = new GameObject("IngameDebugConsole");
        var manager = console.AddComponent<DebugLogManager>();
        console.AddComponent<CanvasScaler>();
        console.AddComponent<IngameDebugConsoleHotKeyScaler>();
        console.AddComponent<IngameDebugConsoleHelper>();

        var hideObject = new GameObject("DebugConsoleHide");
        hideObject.AddComponent<RectTransform>();
        // AddComponent sends Awake at once, so Awake runs before debug and the zones below are
        // set, and only later Updates see them.
        var hide = hideObject.AddComponent<dordenix.DebugConsoleHide>();
        hide.debug = true;
        hide.Left = Zone("Left", 0, 100);
        hide.Right = Zone("Right", 700, 100);
        hide.Popup = Zone("Popup", 0, 75);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.StartsWith("> "))
                DebugLogConsole.ExecuteCommand(line.Substring(2));
            else
                foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                {
                    var xy = word.Split(',');
                    if (xy.Length == 2)
                    {
                        // For example "710,50" puts the mouse at (710, 50, 0) and presses button 0
                        // for this frame; a non-numeric part makes int.Parse throw.
                        Input.mousePosition = new Vector3 { x = int.Parse(xy[0]), y = int.Parse(xy[1]) };
                        Input.mouseDown = true;
                    }
                    else if (word.StartsWith("-"))
                        Input.released.Add(Enum.Parse<KeyCode>(word.Substring(1)));
                    else
                        Input.held.Add(Enum.Parse<KeyCode>(word));
                }
            GameObject.PlayerLoop();
            Input.held.Clear();
            Input.released.Clear();
            Input.mouseDown = false;
            Console.WriteLine("popup " + (manager.PopupEnabled ? "on" : "off") + string.Concat(GameObject.scene.Select(o =>
                $" | {o.name} {o.transform.position}" + (o.transform is RectTransform rect ? " " + rect.sizeDelta : ""))));
        }
    }

    private static RectTransform Zone(string name, float x, float size)
    {
        var zone = new GameObject(name).AddComponent<RectTransform>();
        zone.localPosition = new Vector3 { x = x };
        zone.sizeDelta = new Vector2(size, size);
        return zone;
    }
}
