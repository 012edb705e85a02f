/*
 * A map node linked to scenarios. Init registers it with each linked scenario so the scenario
 * knows both of its ends. On landing, it starts the onward scenario directly if there is only one
 * way on. Otherwise it runs a coroutine in which Tab cycles the options, moving the path selector
 * and aiming the camera, and Return starts the chosen one through the manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Island : MonoBehaviour
{
    public List<Scenario> connectedScenarios;
    ScenarioManager manager;
    void Awake()
    {
        manager = GetComponentInParent<ScenarioManager>();
    }
    public void Init()
    {
        foreach (Scenario toAdd in connectedScenarios)
        {
            toAdd.AddIsland(this);
        }
    }
    public void LandedOnIsland(Scenario _from)
    {
        // With two or fewer links, the onward scenario is the one that is not _from; for example,
        // links [A, B] landing from A starts B.
        if (connectedScenarios.Count <= 2) { manager.StartScenario(connectedScenarios.Find((i) => i != _from), this); return; }
        
        List<Scenario> selectionOfScenarios = connectedScenarios.Where((i) => i != _from).ToList();
        StartCoroutine(DirectionSelection(selectionOfScenarios));
    }
    public IEnumerator DirectionSelection(List<Scenario> selectionRange)
    {
        int currentDirectionIndex = 0;
        // The selector sits on the option's first movement point, which for a word scenario is its
        // first letter slot.
        PathSelector.main.transform.position = selectionRange[0].GetMovementPoints()[0];
        PathSelector.main.gameObject.SetActive(true);
        PlayerController.Tabber.SetActive(true);
        //Move our camera
        Camera.main.GetComponent<CameraController>().SetSecondaryFocus(
            new FocusEntity(selectionRange[currentDirectionIndex].GetPositionForNotIsland(this), 2));
        while (true)
        {
            if (Input.GetKeyDown(KeyCode.Tab))
            {
                // Mathf.Repeat with 2 keeps the index at 0 or 1, so Tab toggles between the first
                // two entries of selectionRange.
                currentDirectionIndex = (int)Mathf.Repeat(++currentDirectionIndex, 2);
                PathSelector.main.transform.position = selectionRange[currentDirectionIndex].GetMovementPoints()[0];
                Camera.main.GetComponent<CameraController>().SetSecondaryFocus(
                    new FocusEntity(selectionRange[currentDirectionIndex].GetPositionForNotIsland(this), 2));
            }
            else if (Input.GetKeyDown(KeyCode.Return))
            {
                PathSelector.main.gameObject.SetActive(false);
                // The selector is hidden before the scenario starts, and the break then ends the
                // coroutine.
                manager.StartScenario(selectionRange[currentDirectionIndex], this);
                PlayerController.Tabber.SetActive(false);
                break;
            }
            yield return null;
        }


    }
    /// <summary>
    /// Editor lines from the island to each linked scenario.
    /// </summary>
    void OnDrawGizmos()
    {
        for (int i = 0; i < connectedScenarios.Count; i++)
        {
            Gizmos.color = Color.red;
            Gizmos.DrawLine(transform.position, connectedScenarios[i].transform.position);
        }
    }
}
