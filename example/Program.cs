// The host's part of the engine: builds the scenes in code, then runs frames for the commands
// read from standard input.
using System;
using UnityEngine;

public class Program
{
    static void Main(string[] args)
    {
        Scenes.Register();
        string scene = args.Length > 0 ? args[0] : "main_menu";
        if (!Engine.scenes.ContainsKey(scene))
        {
            Console.WriteLine("no scene named " + scene);
            return;
        }
        Engine.Load(scene);
        Host.Run("");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.Write(Host.Run(line));
        }
    }
}
