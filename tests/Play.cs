using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads a scene through the example's registration, as the program does, and drives it with the
/// host's own commands.
/// </summary>
public static class Play
{
    public static readonly string[] malay = { "click settings_button", "click language_button", "click settings_close" };

    public static void Load(string scene)
    {
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Engine.quit = false;
        Engine.Load(scene);
        Host.Run("");
    }

    public static string Run(params string[] lines)
    {
        return string.Concat(lines.Select(Host.Run));
    }

    public static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<TMP_Text>().text;
    }

    public static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }

    public static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }
}
