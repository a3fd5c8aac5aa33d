/*
 * Runs Program.Main twice against one temporary preferences file, with the console redirected to
 * scripted input and a captured output. The first run starts a game, scores a gold medal and
 * prints the state. The second run, after Host.Reset, continues from that file, which shows that
 * the save lasts between runs.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void The_start_plays_typed_commands_and_keeps_the_save_for_the_next_run()
    {
        string prefs = Path.GetTempFileName();
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Console.SetIn(new StringReader("click Start\nwait 0.1\nenter G \"Front Hole\"\nwait 0.1\nshow\n"));
            Program.Main(new[] { "--prefs", prefs });
            Assert.Contains("object Medal S Prefab(Clone) x45\n", output.ToString());

            Host.Reset();
            Console.SetIn(new StringReader("click Continue\nwait 0.1\nshow\n"));
            Program.Main(new[] { "--prefs", prefs });
        }
        finally
        {
            // The console and the file are restored in finally, so a failing assert does not leak
            // them into other tests.
            Console.SetOut(console);
            File.Delete(prefs);
        }
        // Only the text from the last "scene " line is checked, which is the second run's dump.
        string last = output.ToString().Substring(output.ToString().LastIndexOf("scene "));
        // Continuing restores the score of 55, the starting 50 plus 5 for the gold medal.
        Assert.StartsWith("scene scene_play\ntext Score RGBA(0.00, 0.00, 0.00, 1.00): 55\n", last);
    }
}
