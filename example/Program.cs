// Starts the example: prefs file (default player.prefs), optional seed for UnityEngine.Random;
// the game's Debug.Log goes to a .log file beside the prefs file.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        string prefs = args.Length > 0 ? args[0] : "player.prefs";
        int? seed = args.Length > 1 ? int.Parse(args[1]) : (int?)null;
        using (StreamWriter log = new StreamWriter(Path.ChangeExtension(prefs, ".log"), true))
        {
            Debug.output = log;
            Host.Boot(prefs, seed);
            Host.Run(Console.In);
        }
    }
}
