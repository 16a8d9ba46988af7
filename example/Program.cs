// The start: a stand-in for the engine's player. It loads the game's scenes, beginning with the main
// menu, and plays them from typed lines (see Commands.Usage) until quit or the end of input.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        bool quit = false;
        GameScenes.Register();
        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("scene " + scene.name + " loaded");
        Application.quitting += () => quit = true;
        Console.WriteLine(Commands.Usage);
        SceneManager.LoadScene(Harmony.Scenes.MainMenu);
        string line;
        while (!quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string printed = Commands.Run(line);
            if (printed != "")
            {
                Console.WriteLine(printed);
            }
        }
        Console.WriteLine("game quit");
    }
}
