/*
 * Finds the scenarios and islands beneath it and passes control between them. Starting records the
 * current scenario, runs its start, then raises ScenarioStarted. Ending records the goal island as
 * current, unsubscribes the scenario from input and raises ScenarioEnded, which the player uses to
 * walk the path. It also shows short animated error messages.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
public class ScenarioManager : MonoBehaviour
{
    Scenario[] allScenarios;
    Island[] allIslands;
    public Scenario currentScenario;
    public Island currentIsland;
    static public UnityAction<Scenario, Island> ScenarioStarted;
    static public UnityAction<Scenario, Island> ScenarioEnded;
    public Island startingIsland;
    public Scenario startingScenario;
    [SerializeField] TMP_Text errorText;
    void Awake()
    {
        allScenarios = GetComponentsInChildren<Scenario>();
        allIslands = GetComponentsInChildren<Island>();
        // Islands register with their scenarios here, so the links exist before any scenario
        // starts.
        foreach (Island child in allIslands)
        {
            child.Init();
        }
    }
    public void StartGame()
    {
        startingIsland.LandedOnIsland(startingScenario);
    }
    public void StartScenario(Scenario _newScenario, Island _startingIsland)
    {
        currentScenario = _newScenario;
        _newScenario.StartScenario();
        // The events are invoked without a null check, so a listener must already be subscribed,
        // as PlayerController does in Awake.
        ScenarioStarted(_newScenario, _startingIsland);
    }
    public void EndScenario(Scenario toEnd, Island goalIsland)
    {
        currentIsland = goalIsland;
        // currentIsland is updated before the event, so listeners and later goal lookups see the
        // island being travelled to.
        currentScenario.EndScenario();
        ScenarioEnded(toEnd, goalIsland);
    }
    public void DisplayErrorText(string text)
    {
        errorText.text = text;
        errorText.gameObject.SetActive(true);
        // Stopping running coroutines restarts the pop animation when a new error arrives
        // mid-animation.
        StopAllCoroutines();
        StartCoroutine(DisplayError());
    }
    IEnumerator DisplayError()
    {
        errorText.transform.localScale = Vector3.one * 0.5f;
        float timer = 0;
        while (timer < 1)
        {
            timer += Time.deltaTime;
            // The animation lasts one second: scale goes from 0.5 to 1.25 over the first 0.2 s,
            // back to 1 by 0.5 s, holds, then hides. At 0.35 s, (0.35-0.2)/0.3=0.5 gives a scale
            // of 1.125.
            if (timer < 0.2f) // scale up
            {
                errorText.transform.localScale = Vector3.Lerp(Vector3.one * 0.5f, Vector3.one * 1.25f, (timer / 0.2f));
            }
            else if (timer < 0.5f)
            {
                errorText.transform.localScale = Vector3.Lerp(Vector3.one * 1.25f, Vector3.one, ((timer - 0.2f) / 0.3f));
            }
            yield return null;
        }
        errorText.gameObject.SetActive(false);
    }
}
