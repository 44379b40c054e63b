/*
 * Feeds frames to Program.Main through a swapped standard input and checks the captured output
 * lines for popup toggling, scale steps, console commands and the zone tap pattern.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
    private static string[] Run(params string[] frames)
    {
        // The scene list is static, so without this, objects from an earlier test would stay and
        // be printed.
        GameObject.scene.Clear();
        var output = new StringWriter();
        Console.SetIn(new StringReader(string.Join("\n", frames)));
        Console.SetOut(output);
        Program.Main();
        return output.ToString().Split('\n');
    }

    [Fact]
    public void PopupHotkeyTogglesOnlyWithCtrlAndD()
    {
        // Skip(1) drops the first output line, which is not a state line, and splitting at " |"
        // keeps only the popup part.
        var lines = Run("D -P", "LeftControl D -P", "LeftControl D -P").Skip(1).Take(5).Select(l => l.Split(" |")[0]);
        Assert.Equal(new[] { "popup off", "Console popup ENABLED", "popup on", "Console popup DISABLED", "popup off" }, lines);
    }

    [Fact]
    public void ScaleStepsThroughTheListAndStopsAtItsEnds()
    {
        var frames = Enumerable.Repeat("LeftControl D -UpArrow", 4).Concat(Enumerable.Repeat("LeftControl D -DownArrow", 7));
        // Four ups give 1400 to 2000, and seven downs give 1800 to 800 plus one that logs nothing;
        // each height is three quarters, so 1400 gives 1050.
        var widths = new[] { 1400, 1600, 1800, 2000, 1800, 1600, 1400, 1200, 1000, 800 };
        Assert.Equal(widths.Select(w => $"DebugConsole Resolution changed to: ({w}.0, {w * 3 / 4}.0)"),
            Run(frames.ToArray()).Where(l => l.StartsWith("Debug")));
    }

    [Fact]
    public void CubeCommandAddsACubeAndUnknownCommandIsNotFound()
    {
        var lines = Run("> cube", "> sphere");
        Assert.EndsWith(" | Cube (0.0, 0.0, 0.0)", lines[1]);
        Assert.Equal("Command not found: sphere", lines[2]);
        Assert.Equal(lines[1], lines[3]);
    }

    [Fact]
    public void TapPatternTogglesPopupSizeAndStrayTapRestartsIt()
    {
        // 710,50 lies in the Right zone (x 700 to 800), 50,50 in the Left zone and 400,300 in
        // neither, so the stray tap comes before the first pattern.
        var pattern = "710,50 50,50 50,50 710,50 50,50 710,50 50,50".Split(' ');
        var states = Run(new[] { "710,50", "400,300" }.Concat(pattern).Concat(pattern).ToArray()).Where(l => l.StartsWith("popup"));
        // The Popup, listed last, is 75x75 (7) or 0x0 (0) after each frame.
        Assert.Equal("7777777700000007", string.Concat(states.Select(l => l.EndsWith(" (0.0, 0.0)") ? 0 : 7)));
    }
}
