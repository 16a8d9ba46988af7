using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the start does, at the main menu, and plays it with its commands.
public abstract class Play : IDisposable
{
    static Play() => GameScenes.Register();

    protected Play()
    {
        Time.timeScale = 1;
        Host.Errors.Clear();
        SceneManager.LoadScene(Harmony.Scenes.MainMenu);
        Run("wait 0.02");
    }

    // The scripts threw nothing.
    public void Dispose() => Assert.Empty(Host.Errors);

    protected static string Run(params string[] lines) => string.Concat(lines.Select(Commands.Run));
    protected static GameObject Find(string name) => Host.Objects.First(o => o.name == name);
    protected static T Get<T>(string name) => Find(name).GetComponent<T>();
    protected static Timmy Timmy => Get<Timmy>("Timmy");
    protected static Vector3 Position(string name) => Find(name).transform.position;

    protected static void Place(string name, float x, float y) => Find(name).transform.position = new Vector3(x, y);

    // Starts the level from the menu, or restarts it, with Timmy placed where the test needs him.
    protected static void StartLevel(float timmyX = 0, float timmyY = 1)
    {
        Run(SceneManager.GetActiveScene().name == "MainMenu" ? "call MainMenu StartGame" : "key r", "wait 0.02");
        Place("Timmy", timmyX, timmyY);
    }
}
