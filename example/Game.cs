// The start, doing the editor's part: builds the scene, runs frames on input, prints it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    public static void Main()
    {
        Open();
        while (Console.ReadLine() is string line)
        {
            Console.Write(Run(line));
        }
    }

    public static void Open()
    {
        // Registering Build and calling LoadScene only queues the scene; SceneManager.Frame builds
        // it at the start of the next frame, so nothing exists until a Run line with a count of at
        // least 1.
        SceneManager.scenes["Main"] = Build;
        SceneManager.LoadScene("Main");
    }

    static void Build()
    {
        var camera = Add("Camera").AddComponent<Camera>();
        camera.orthographicSize = 5f;
        camera.aspect = 1.6f;
        var general = Add("General").AddComponent<GeneralScript>();
        // Cube and Cube2 are made with new GameObject, not Add, so they are not in
        // SceneManager.objects: Frame neither updates nor collides them and Run does not print
        // them; they are reachable only through these fields.
        general.enemy = Hit<CubeScript>(new GameObject("Cube") { tag = "Enemy" }).transform;
        general.enemy2 = Hit<Cube2Script>(new GameObject("Cube2") { tag = "Enemy" }).transform;
        general.gameOverPtr = Add("GameOver");
        general.gameOverPtr.AddComponent<SpriteRenderer>();
        // The player is registered with a Collider and its script, so Frame updates it and tests
        // it for overlaps.
        Hit<PlayerScript>(Add("Player"));
        var score = Add("Score");
        // The Text sits on the same object as the script, so Show prints its text after the Score
        // position.
        score.AddComponent<ScoreScript>().scoreText = score.AddComponent<Text>();
    }

    static GameObject Add(string name)
    {
        var thing = new GameObject(name);
        SceneManager.objects.Add(thing);
        return thing;
    }

    static GameObject Hit<T>(GameObject thing) where T : Component, new()
    {
        thing.AddComponent<Collider>();
        thing.AddComponent<T>();
        return thing;
    }

    /// <summary>
    /// Each line is a frame count followed by inputs; for example "90 Horizontal=1" holds the
    /// Horizontal axis at 1 for 90 frames, and a bare word such as "Fire1" counts as 1.
    /// </summary>
    public static string Run(string line)
    {
        var words = line.Split();
        Input.axes.Clear();
        foreach (var held in words.Skip(1).Select(word => word.Split('=')))
        {
            Input.axes[held[0]] = held.Length > 1 ? float.Parse(held[1]) : 1f;
        }
        // Every named input is also pressed as a key, but Frame clears keysDown, so GetKeyDown
        // sees it only in the line's first frame while the axis stays held for all of them.
        Input.keysDown.UnionWith(Input.axes.Keys);
        for (var frame = 0; frame < int.Parse(words[0]); frame++)
        {
            SceneManager.Frame();
        }
        // Objects print in list order, one line each.
        return string.Concat(SceneManager.objects.Select(Show));
    }

    static string Show(GameObject thing)
    {
        var position = thing.transform.position;
        var image = thing.GetComponent<SpriteRenderer>();
        var shows = image == null ? "" : image.enabled ? "shown" : "hidden";
        // TrimEnd drops the trailing space when there is neither text nor a renderer, giving for
        // instance "Player (0.00, -5.00)".
        return $"{thing.name} ({position.x:F2}, {position.y:F2}) {thing.GetComponent<Text>()?.text}{shows}".TrimEnd() + "\n";
    }
}
