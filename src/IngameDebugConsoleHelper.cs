/*
 * Toggles the in-game debug console's popup when Left Ctrl and D are held and P is released, then
 * logs the new popup state.
 */
using UnityEngine;

public class IngameDebugConsoleHelper : MonoBehaviour
{
    private IngameDebugConsole.DebugLogManager _console;
    private IngameDebugConsole.DebugLogManager Console
    {
        get
        {
            // The DebugLogManager is looked up on this same GameObject on first use and cached for
            // later frames.
            if (_console == null)
            {
                _console = GetComponent<IngameDebugConsole.DebugLogManager>();
            }
            return _console;
        }
    }

    private void Update()
    {
        if (Input.GetKey(KeyCode.LeftControl) && Input.GetKey(KeyCode.D) && Input.GetKeyUp(KeyCode.P))
        {
            Console.PopupEnabled = !Console.PopupEnabled;
            UnityEngine.Debug.Log("Console popup " + (Console.PopupEnabled ? "ENABLED" : "DISABLED"));
        }
    }
}
