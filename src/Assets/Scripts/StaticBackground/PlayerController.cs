/*
 * Moves the player marker in response to ScenarioManager events. When a scenario starts, it snaps
 * onto the given island. When a scenario ends, it steps through the scenario's movement points
 * with a fixed delay, then snaps onto the goal island and tells that island it has landed, which
 * starts the next choice or scenario. Positions are set directly and sit 0.1 units above islands.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    [SerializeField]
    float delayBetweenMoves = 0.5f;
    [SerializeField]
    ScenarioManager scenarioManager;
    [SerializeField]
    GameObject tabbingIcon;
    static public GameObject Tabber;
    Island currentIsland;
    Island goalIsland;

    Animator playerAnim;
    void Awake()
    {
        ScenarioManager.ScenarioEnded += MoveAcrossSequence;
        ScenarioManager.ScenarioStarted += BeginScenario;
        playerAnim = GetComponent<Animator>();
        Tabber = tabbingIcon;
        // Subscribing in Awake puts the listeners in place before ScenarioManager raises its
        // events.
        MoveToPosition(scenarioManager.startingIsland.transform.position + (Vector3.up * 0.1f));
    }
    public void BeginScenario(Scenario _scenario, Island _island)
    {
        currentIsland = _island;
        MoveToPosition(_island.transform.position + (Vector3.up * 0.1f));
    }
    public void MoveAcrossSequence(Scenario sequence, Island _goalIsland)
    {
        goalIsland = _goalIsland;
        //Play our animation

        playerAnim.SetBool("moving", true);
        StartCoroutine(MoveDownSequence(sequence.GetMovementPoints()));
    }
    private void SequenceComplete()
    {
        //Get the last point in our sequence and move onto there!
        MoveToPosition(goalIsland.transform.position + (Vector3.up * 0.1f));
        playerAnim.SetBool("moving", false);
        // Passing the finished scenario lets the island exclude it when picking where to go next.
        goalIsland.LandedOnIsland(scenarioManager.currentScenario);
    }
    private void MoveToPosition(Vector3 pos)
    {
        transform.position = pos;
    }
    private IEnumerator MoveDownSequence(Vector3[] sequence)
    {
        for (int i = 0; i < sequence.Length; i++)
        {
            MoveToPosition(sequence[i]);
            // With the default 0.5 s delay, a five-letter path takes 2.5 s before SequenceComplete
            // runs.
            yield return new WaitForSeconds(delayBetweenMoves);
        }
        SequenceComplete();
    }
}
