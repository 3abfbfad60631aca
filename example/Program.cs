using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// The start: does the engine's part for the game's scenes on an Android phone of 1280x720 at 60
// frames a second. Commands come from standard input, one a line: `tap X Y` (y from the top),
// `key escape`, `wait SECONDS`. After each, it prints what the last frame drew.
public static class Program
{
    static int reported;

    public static void Main()
    {
        Host.Device(1280, 720, RuntimePlatform.Android, 60);
        Scenes.Register();
        Host.Load(0);
        Frame();
        Report();
        string line;
        while (!Quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float x = 0, y = 0;
            bool number = words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x);
            if (words.Length == 3 && words[0] == "tap" && number && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                Host.Tap(x, y);
            else if (words.Length == 2 && words[0] == "key" && words[1] == "escape")
                Host.Key(KeyCode.Escape);
            else if (!(words.Length == 2 && words[0] == "wait" && number))
            {
                Console.WriteLine("unknown command: " + line);
                continue;
            }
            for (int frames = words[0] == "wait" ? (int)Math.Round(x * 60) : 1; frames > 0 && !Quit; frames--)
                Frame();
            Report();
        }
    }

    static bool Quit { get { return Host.reports.Contains("quit"); } }

    // One frame; what the game reported in it (scenes loaded, pages opened, quitting) is printed.
    static void Frame()
    {
        Host.Frame();
        foreach (string report in Host.reports.Skip(reported))
            Console.WriteLine("* " + report);
        reported = Host.reports.Count;
    }

    static void Report()
    {
        Console.WriteLine("screen:");
        foreach (Drawn d in Host.drawn)
            Console.WriteLine("  {0} {1} at ({2:0}, {3:0}, {4:0}, {5:0})", d.kind, d.text == "" ? "-" : d.text, d.rect.x, d.rect.y, d.rect.width, d.rect.height);
    }
}
