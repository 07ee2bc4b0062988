/*
 * Runs SampleScene as a console game loop. Open registers the builder and loads the scene. Main
 * then polls the keyboard on each pass and turns keys into input axes, advances one frame by the
 * real time elapsed, and prints the status line whenever it changes. Build makes two prefabs kept
 * out of the scene, the camera with its text and game-over objects, and the ship. Status reads the
 * scene back through lookups by name.
 */
using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds SampleScene in code, as Unity scenes are not written here, and plays it in
/// real time from the keyboard, printing what the scene shows.
/// </summary>
public static class SampleScene
{
    static void Main()
    {
        Open();
        Stopwatch clock = Stopwatch.StartNew();
        string shown = null;
        while (true)
        {
            // The axes are zeroed on every pass, so a key only counts in a pass where a keypress
            // is read; a held key relies on the console's key repeat.
            foreach (string axis in new[] { "Horizontal", "Vertical", "Fire1", "Cancel" })
            {
                Input.SetAxis(axis, 0);
            }
            while (Console.KeyAvailable)
            {
                switch (Console.ReadKey(true).Key)
                {
                    // If several keys for one axis are read in a pass, the last one read sets its
                    // value.
                    case ConsoleKey.LeftArrow: Input.SetAxis("Horizontal", -1); break;
                    case ConsoleKey.RightArrow: Input.SetAxis("Horizontal", 1); break;
                    case ConsoleKey.UpArrow: Input.SetAxis("Vertical", 1); break;
                    case ConsoleKey.DownArrow: Input.SetAxis("Vertical", -1); break;
                    case ConsoleKey.Spacebar: Input.SetAxis("Fire1", 1); break;
                    case ConsoleKey.Escape: Input.SetAxis("Cancel", 1); break;
                }
            }
            // The delta is the real time since the last Restart, so the speeds in the scripts stay
            // per second however long a pass takes.
            SceneManager.Frame((float)clock.Elapsed.TotalSeconds);
            clock.Restart();
            // Printing only on a change keeps the console from repeating the same line about
            // thirty times a second.
            if (Status() is string status && status != shown)
            {
                Console.WriteLine(shown = status);
            }
            Thread.Sleep(33);
        }
    }

    /// <summary>Registers SampleScene and loads it; its scripts start on the next frame.</summary>
    public static void Open()
    {
        SceneManager.Register("SampleScene", Build);
        SceneManager.LoadScene("SampleScene");
        // This zero-length frame runs the pending load, so Build runs at its end and no time
        // passes.
        SceneManager.Frame(0);
    }

    static void Build()
    {
        // A prefab is not added to the scene's objects, so it neither updates nor collides; only
        // its clones do.
        GameObject asteroid = new GameObject("Asteroid", prefab: true);
        asteroid.AddComponent<AsteroidScript>();
        // The reach used in collisions is this radius times localScale.x.
        asteroid.AddComponent<Collider>().radius = 0.5f;
        GameObject sphere = new GameObject("Sphere", prefab: true) { tag = "Ability" };
        sphere.AddComponent<AbilityScript>();
        sphere.AddComponent<Collider>().radius = 1.5f;

        GameObject mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
        Camera camera = mainCamera.AddComponent<Camera>();
        camera.orthographicSize = 5;
        camera.aspect = 1.6f;
        GeneralScript general = mainCamera.AddComponent<GeneralScript>();
        general.Asteroid = asteroid.transform;
        general.scoreText = new GameObject("Score").AddComponent<Text>();
        general.CDText = new GameObject("Cooldown").AddComponent<Text>();
        general.gameOverPtr = new GameObject("GameOver");
        general.gameOverPtr.AddComponent<SpriteRenderer>();

        GameObject ship = new GameObject("Ship") { tag = "Ship" };
        ship.AddComponent<ShipScript>().Sphere = sphere.transform;
        ship.AddComponent<Collider>().radius = 0.5f;
    }

    /// <summary>The scene's texts, the ship's place and what it holds; null until its scripts start.</summary>
    public static string Status()
    {
        string score = GameObject.Find("Score").GetComponent<Text>().text;
        if (score == null)
        {
            return null;
        }
        // Find returns null once the ship has been destroyed and removed at the end of a frame.
        GameObject ship = GameObject.Find("Ship");
        return score + " | " + GameObject.Find("Cooldown").GetComponent<Text>().text
            + (GameObject.Find("GameOver").GetComponent<SpriteRenderer>().enabled ? " | GAME OVER" : "")
            + (ship == null ? " | no ship" : $" | ship ({ship.transform.position.x:0.0}, {ship.transform.position.y:0.0})")
            + $" | {UnityEngine.Object.FindObjectsOfType<AsteroidScript>().Length} asteroids"
            + $" | {UnityEngine.Object.FindObjectsOfType<AbilityScript>().Length} abilities";
    }
}
