using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The tests share the scripts' statics, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scenes as a player would: typed keys, one frame each, and time passing.
public static class Play
{
    // Loads a fresh game at that scene, the scripts' statics cleared as at the start of a run.
    public static void Load(int scene)
    {
        KeyboardInput.OnKeyEntered = null;
        KeyboardInput.OnInputEnd = null;
        KeyboardInput.OnBackSpace = null;
        ScenarioManager.ScenarioStarted = null;
        ScenarioManager.ScenarioEnded = null;
        CameraController.cameraInitiated = false;
        Scenes.Register();
        SceneManager.LoadSceneAsync(scene);
        // One frame lets the asynchronous load take effect before a test looks up any object.
        Frame();
    }

    // The game scene once the guide's opening has played.
    public static void StartGame()
    {
        Load(1);
        Seconds(6);
    }

    public static void Frame(string typed = "")
    {
        // Every frame advances a sixtieth of a second, with the given keys as that frame's input.
        PlayerLoop.RunFrame(typed, 1f / 60);
    }

    public static void Seconds(float seconds)
    {
        // Sixty frames per second of play, rounded up: Seconds(6) runs 360 frames, Seconds(0.01)
        // one.
        for (int i = 0; i < seconds * 60; i++)
            Frame();
    }

    public static void Type(string keys)
    {
        // One key per frame, so control keys such as \n, \t and \b arrive singly.
        foreach (char key in keys)
            Frame(key.ToString());
    }

    // Types a word and waits until the player has crossed.
    public static void Cross(string word)
    {
        Type(word);
        Seconds(3);
    }

    public static GameObject Find(string name)
    {
        return PlayerLoop.objects.Find((o) => o.name == name);
    }

    public static string Text(string name)
    {
        return Find(name).GetComponent<TMP_Text>().text;
    }

    // A scenario's slots as shown, in the order the scene lays them.
    public static string Slots(string scenario)
    {
        return string.Concat(Find(scenario).transform.GetComponentsInChildren<TMP_Text>().Select((t) => t.text));
    }

    public static void AssertError(string text)
    {
        Assert.True(Find("Error").activeSelf);
        Assert.Equal(text, Text("Error"));
    }
}
