using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of the game.
public class GameTests
{
    [Fact]
    public void SpaceOnTheMenuFadesIntoTheGameAndBackOnce()
    {
        Play.Load(0);
        CanvasGroup fade = Play.Find("Fade").GetComponent<CanvasGroup>();
        Play.Type(" ");
        Play.Seconds(0.5f);
        Play.Type(" ");
        float highest = 0;
        GameObject manager = null;
        for (int i = 0; i < 120 && manager == null; i++)
        {
            Play.Frame();
            highest = Math.Max(highest, fade.alpha);
            manager = Play.Find("Scenario Manager");
        }
        Assert.Equal(1, highest);
        Assert.NotNull(manager);
        Assert.Null(Play.Find("Menu"));
        Assert.Contains(fade.gameObject, PlayerLoop.objects);
        Play.Seconds(2);
        Assert.Equal(0, fade.alpha);
        Assert.Same(manager, Play.Find("Scenario Manager"));
    }

    [Fact]
    public void TheGuideTypesItsOpeningThenTheFirstBridgeTakesKeys()
    {
        Play.Load(1);
        string opening = Play.Find("Guide").GetComponent<Encounter>().introText;
        Assert.Equal("H", Play.Text("Dialogue"));
        Play.Seconds(1);
        Play.Type("c");
        string partway = Play.Text("Dialogue");
        Assert.True(partway.Length > 1 && partway.Length < opening.Length && opening.StartsWith(partway));
        Assert.Equal("", Play.Slots("Bridge"));
        Assert.False(CameraController.cameraInitiated);
        Play.Seconds(5);
        Assert.Equal(" ", Play.Text("Dialogue"));
        Assert.Equal("___", Play.Slots("Bridge"));
        Assert.True(CameraController.cameraInitiated);
        Play.Type("c");
        Assert.Equal("__c", Play.Slots("Bridge"));
    }

    [Fact]
    public void LettersFillFromThePlayersEndAndBackspaceEmptiesTheLast()
    {
        Play.StartGame();
        Play.Type("1 c");
        Assert.Equal("__c", Play.Slots("Bridge"));
        Play.Type("a");
        Assert.Equal("_ac", Play.Slots("Bridge"));
        Play.Type("\b");
        Assert.Equal("__c", Play.Slots("Bridge"));
    }

    [Fact]
    public void AWordNotInTheListIsRefusedForASecondAndAListedOneAccepted()
    {
        Play.StartGame();
        ScenarioManager manager = Play.Find("Scenario Manager").GetComponent<ScenarioManager>();
        Play.Type("zaq");
        Play.AssertError("Not In Word List");
        Play.Seconds(0.5f);
        Assert.True(Play.Find("Error").activeSelf);
        Play.Seconds(0.6f);
        Assert.False(Play.Find("Error").activeSelf);
        Assert.Equal("Shore", manager.currentIsland.gameObject.name);
        Play.Type("\b\b\bcat");
        Assert.Equal("Fork", manager.currentIsland.gameObject.name);
    }

    [Fact]
    public void AnAcceptedWordWalksThePlayerOverEachLetterToTheGoalIsland()
    {
        Play.StartGame();
        Transform player = Play.Find("Player").transform;
        Play.Type("cat");
        Play.Seconds(0.25f);
        foreach (string letter in new[] { "Bridge 3", "Bridge 2", "Bridge 1" })
        {
            Assert.Equal(Play.Find(letter).transform.position, player.position);
            Play.Seconds(0.5f);
        }
        Assert.Equal(Play.Find("Fork").transform.position + Vector3.up * 0.1f, player.position);
        Assert.True(Play.Find("Path marker").activeSelf);
    }

    [Fact]
    public void OnTheForkTabMovesThePathMarkerAndReturnStartsThatBridge()
    {
        Play.StartGame();
        Play.Cross("cat");
        GameObject marker = Play.Find("Path marker");
        Assert.True(marker.activeSelf);
        Assert.True(Play.Find("Tab icon").activeSelf);
        Assert.Equal(Play.Find("West 1").transform.position, marker.transform.position);
        Play.Type("\t");
        Assert.Equal(Play.Find("East 1").transform.position, marker.transform.position);
        Play.Type("\t\t");
        Assert.Equal(Play.Find("East 1").transform.position, marker.transform.position);
        Assert.Equal("", Play.Slots("East"));
        Play.Type("\n");
        Assert.False(marker.activeSelf);
        Assert.False(Play.Find("Tab icon").activeSelf);
        Assert.Equal("____", Play.Slots("East"));
    }

    [Fact]
    public void TheGuideMetAgainTalksBeforeAndAfterItsWordThenThePlayerCrossesHome()
    {
        Play.StartGame();
        Play.Cross("cat");
        Play.Type("\n");
        Play.Cross("est");
        Play.Type("\t\n");
        Play.Type("y");
        Assert.DoesNotContain("y", Play.Slots("Guide"));
        Play.Seconds(4);
        Assert.Equal("Back again? Spell yes to go home.", Play.Text("Dialogue"));
        Assert.Equal("___", Play.Slots("Guide"));
        Play.Type("yes\bs");
        Play.Seconds(4);
        Assert.Equal("Safe travels.", Play.Text("Dialogue"));
        Assert.Equal(Play.Find("Shore").transform.position + Vector3.up * 0.1f, Play.Find("Player").transform.position);
        Assert.Equal("___", Play.Slots("Bridge"));
    }

    [Fact]
    public void OnceStartedTheCameraMovesAndTheLettersFaceIt()
    {
        Play.Load(1);
        Transform camera = Play.Find("Main Camera").transform;
        Vector3 start = camera.position;
        Play.Seconds(1);
        Assert.Equal(start, camera.position);
        Play.Seconds(6);
        Assert.NotEqual(start, camera.position);
        Assert.All(PlayerLoop.objects.Select((o) => o.GetComponent<Billboard>()).Where((b) => b != null),
            (b) => Assert.Equal(camera.forward, b.transform.forward));
    }
}
