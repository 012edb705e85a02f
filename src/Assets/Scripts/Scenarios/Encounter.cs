/*
 * A Scenario that wraps the base word puzzle in typed-out dialogue. Starting plays the intro and
 * only then runs the base start, which subscribes to keyboard input. Accepting a word unsubscribes
 * first, plays the outro, then runs the base acceptance that ends the scenario. Its movement path
 * is just its own position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
public class Encounter : Scenario
{
    [SerializeField]
    float timeBetweentextEntries = 0.02f;
    [SerializeField, TextArea]
    public string introText;
    [SerializeField, TextArea]
    public string outroText;
    public TMP_Text dialogueBox;

    public override void StartScenario()
    {
        // goalIsland is set here too, so the camera can aim at it during the intro, before
        // base.StartScenario sets it again.
        goalIsland = connectedIslands.Find((i) => i != manager.currentIsland);
        Camera.main.GetComponent<CameraController>().SetSecondaryFocus(new FocusEntity(goalIsland.transform.position, 2));
        StartCoroutine(PlayDialogue(introText, base.StartScenario));
    }
    public override void WordAccepted()
    {
        //Take no more keys while the outro plays, so the word can't be accepted twice
        EndScenario();
        StartCoroutine(PlayDialogue(outroText, base.WordAccepted));
    }
    public override Vector3[] GetMovementPoints()
    {
        return new Vector3[] { transform.position };
    }
    public IEnumerator PlayDialogue(string dialogue, Action callback)
    {
        int currentText = 0;
        while (currentText < dialogue.Length)
        {
            dialogueBox.text = dialogue.Substring(0, ++currentText);
            // Punctuation lengthens the pause. With the default 0.02 s, a '.' waits 0.2 s, a '?'
            // waits 0.4 s and any other character waits 0.02 s.
            if (dialogue[currentText - 1] == '.')
            {
                yield return new WaitForSeconds(timeBetweentextEntries * 10);
            }
            else if (dialogue[currentText - 1] == '?')
            {
                yield return new WaitForSeconds(timeBetweentextEntries * 20);
            }
            else
            {
                yield return new WaitForSeconds(timeBetweentextEntries);
            }
        }
        // A fixed one-second pause after the last character, before the callback runs.
        yield return new WaitForSeconds(1f);
        callback();
    }
}
