// Stand-in for the In-game Debug Console plugin, with only what src/ and the start use.
using System;
using System.Linq;
using System.Reflection;

namespace IngameDebugConsole
{
    public class DebugLogManager : UnityEngine.MonoBehaviour
    {
        public bool PopupEnabled;
    }

    public class ConsoleMethodAttribute : Attribute
    {
        public string command;

        public ConsoleMethodAttribute(string command, string description, string[] parameterNames)
        {
            this.command = command;
        }
    }

    public static class DebugLogConsole
    {
        /// <summary>
        /// Matches the whole line to a command and passes no arguments, unlike the plugin, which
        /// parses them.
        /// </summary>
        public static void ExecuteCommand(string command)
        {
            var method = typeof(DebugLogConsole).Assembly.GetTypes()
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .FirstOrDefault(m => m.GetCustomAttributes<ConsoleMethodAttribute>().Any(a => a.command == command));
            if (method == null)
                UnityEngine.Debug.Log("Command not found: " + command);
            else
                method.Invoke(null, null);
        }
    }
}
