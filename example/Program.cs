using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

// Plays the game from the keyboard: each key is one frame, then a few seconds of frames run on.
public static class Program
{
    const float frameStep = 1f / 60;
    const int framesAfterKey = 600;
    const int framesBetweenPrints = 30;
    static Dictionary<string, string> shown = new Dictionary<string, string>();

    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadSceneAsync(0);
        PlayerLoop.RunFrame("", frameStep);
        PrintChanges();
        for (int key = ReadKey(); key >= 0; key = ReadKey())
        {
            PlayerLoop.RunFrame(((char)key).ToString(), frameStep);
            PrintChanges();
            for (int frame = 1; frame <= framesAfterKey; frame++)
            {
                PlayerLoop.RunFrame("", frameStep);
                if (frame % framesBetweenPrints == 0)
                    PrintChanges();
            }
        }
    }

    // The next key as a typed character (Enter '\n', Backspace '\b', Tab '\t'), or -1 at the end of input.
    static int ReadKey()
    {
        if (Console.IsInputRedirected)
            return Console.In.Read();
        ConsoleKeyInfo key = Console.ReadKey(true);
        switch (key.Key)
        {
            case ConsoleKey.Enter: return '\n';
            case ConsoleKey.Backspace: return '\b';
            case ConsoleKey.Tab: return '\t';
            default: return key.KeyChar;
        }
    }

    // Prints each text, the fade, the path marker and the player where they differ from the last print.
    static void PrintChanges()
    {
        Dictionary<string, string> screen = new Dictionary<string, string>();
        foreach (GameObject gameObject in PlayerLoop.objects.Where((o) => o.activeInHierarchy))
        {
            TMP_Text text = gameObject.GetComponent<TMP_Text>();
            if (text != null && text.text.Trim() != "")
                screen[gameObject.name] = text.text;
            CanvasGroup fade = gameObject.GetComponent<CanvasGroup>();
            if (fade != null)
                screen["fade"] = fade.alpha.ToString("F2");
            if (gameObject.GetComponent<PathSelector>() != null || gameObject.GetComponent<PlayerController>() != null)
                screen[gameObject.name] = gameObject.transform.position.ToString();
        }
        foreach (KeyValuePair<string, string> line in screen.Where((l) => !shown.TryGetValue(l.Key, out string old) || old != l.Value))
            Console.WriteLine(line.Key + ": " + line.Value);
        foreach (string gone in shown.Keys.Except(screen.Keys))
            Console.WriteLine(gone + ": (gone)");
        shown = screen;
    }
}
