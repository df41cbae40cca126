/*
 * Builds the game scene in code and drives it from text lines: Load registers Build as scene
 * "Game" and loads it, then Main passes each standard-input line to Step and prints its report.
 * Build hands the player the hidden restart button, and hands the spawner a pillar template kept
 * off the engine's object list, so frames never run that template directly.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// Does the engine's part: builds the scene and runs its frames.
public static class Example
{
    public static Player player;
    public static Scene restart;
    public static GameObject[] Pillars => Engine.objects.Where(o => o.tag == "Enemy").ToArray();

    public static void Build()
    {
        var button = new GameObject();
        restart = button.AddComponent<Scene>();
        button.SetActive(false);
        var pillar = new GameObject { tag = "Enemy" };
        pillar.AddComponent<PillarMove>().speed = 2;
        pillar.AddComponent<Collider2D>().size = new(1, 3);
        Engine.objects.Remove(pillar);
        var body = new GameObject { transform = { position = new(-4, 2, 0) } };
        body.AddComponent<Rigidbody2D>();
        body.AddComponent<Collider2D>();
        player = body.AddComponent<Player>();
        player.force = 5;
        player.Restart = button;
        new GameObject().AddComponent<PillarSpawner>().Pillar = pillar;
    }

    public static void Load()
    {
        Engine.scenes["Game"] = Build;
        SceneManager.LoadScene("Game");
    }

    // 0.2 s a line; text is a click, on the restart while it shows.
    public static string Step(string line)
    {
        // A click while restart shows goes to Restartlevel and is used up there, so it does not
        // also count as a press.
        if (line != "" && restart.gameObject.activeSelf)
        {
            restart.Restartlevel();
            line = "";
        }
        for (var i = 0; i < 10; i++)
        {
            // Only the first of the ten frames carries the press, so one line gives one
            // button-down.
            Engine.Frame(0.02f, i == 0 && line != "");
        }
        var at = Engine.objects.Contains(player.gameObject) ? player.transform.position + "" : "gone";
        var pillars = Pillars.Select(o => o.transform.position);
        return $"{Time.time:0.00}s player {at} pillars {string.Join(" ", pillars)}{(restart.gameObject.activeSelf ? " Restart" : "")}";
    }

    static void Main()
    {
        Load();
        while (Console.ReadLine() is string line)
        {
            Console.WriteLine(Step(line));
        }
    }
}
