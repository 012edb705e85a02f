/*
 * Plays the encounter's intro on Start, then starts the game, clears the dialogue box, sets
 * introSet as the intro for later plays and lets the camera start moving.
 */
using UnityEngine;

public class IntroGuy : MonoBehaviour
{
    public ScenarioManager manager;
    public Encounter encounter;
    [TextArea]
    public string introSet;
    void Start()
    {
        encounter = GetComponent<Encounter>();
        encounter.StartCoroutine(encounter.PlayDialogue(encounter.introText, OnEndSequence));
    }
    void OnEndSequence()
    {
        manager.StartGame();
        encounter.dialogueBox.text = " ";
        encounter.introText = introSet;
        CameraController.cameraInitiated = true;
    }
}
