using System;
using System.Collections.Generic;
using System.Linq;
using NaughtyAttributes;
using TMPro;
using UnityEngine;
public class Scenario : MonoBehaviour
{
    List<ScenarioLetterDisplay> allLetters;
    ScenarioRestrictions[] restrictions;
    protected ScenarioManager manager;
    string currentString = "";
    public GameObject keyInputPrefab;
    protected List<Island> connectedIslands = new List<Island>();
    protected Island goalIsland;
    [SerializeField] bool doesRequireSpecificPasswordWord;
    [SerializeField, ShowIf("doesRequireSpecificPasswordWord")] string specificPassword;
    void Awake()
    {
        manager = GetComponentInParent<ScenarioManager>();
        allLetters = GetComponentsInChildren<ScenarioLetterDisplay>().ToList();
        restrictions = GetComponents<ScenarioRestrictions>();
    }
    public void AddIsland(Island _toAdd)
    {
        connectedIslands.Add(_toAdd);
    }
    public virtual void StartScenario()
    {
        currentString = "";
        //Sub to events
        KeyboardInput.OnKeyEntered += TextInput;
        KeyboardInput.OnBackSpace += BackspaceText;
        //Get our goal of this scenario
        goalIsland = connectedIslands.Find((i) => i != manager.currentIsland);
        //Point our camera towards the golside
        Camera.main.GetComponent<CameraController>().SetSecondaryFocus(new FocusEntity(goalIsland.gameObject.transform.position, 2));
        //Lets sort all our letters by distance to our goal
        allLetters = allLetters.OrderByDescending((i) => Vector3.Distance(i.transform.position, goalIsland.transform.position)).ToList();
        //Update our letters to the starting word
        UpdateAllLettersForCurrentString();
    }
    public void EndScenario()
    {
        //Unsub to events
        KeyboardInput.OnKeyEntered -= TextInput;
        KeyboardInput.OnBackSpace -= BackspaceText;
    }
    public Vector3 GetPositionForNotIsland(Island island)
    {
        // Returns the connected island other than the one given; with two connections, the far
        // side.
        return connectedIslands.Find((i) => i != island).transform.position;
    }
    void TextInput(char _newChar)
    {
        // Keys are ignored once every slot is filled.
        if (currentString.Length >= allLetters.Count)
            return;

        //If their selection is pre-filled, Lets add that preset selection aswell
        if (allLetters[currentString.Length].thisRestriction == ScenarioLetterDisplay.RestrictionType.Prefilled)
        {
            currentString += allLetters[currentString.Length].prefillLetter;
        }
        //The typed letter has to meet the restriction of the slot it goes in, which is after a prefilled one
        if (currentString.Length < allLetters.Count && !allLetters[currentString.Length].CheckRestriction(currentString, _newChar))
            return;
        //Add to our current string as long it is smaller then the number of letters required
        if (currentString.Length < allLetters.Count)
        {
            currentString += _newChar;
        }
        UpdateAllLettersForCurrentString();
        //If that word now matches our number of letters - lets check validity
        if (currentString.Length == allLetters.Count)
            TextFinished();
    }
    void TextFinished()
    {
        // Without a required password, any dictionary word passes this check.
        bool isSpecific = doesRequireSpecificPasswordWord ? currentString == specificPassword : true;
        if (DictionaryParser.IsWordLegal(currentString) && currentString.Length == allLetters.Count && isSpecific)
        {
            foreach(ScenarioLetterDisplay display in allLetters)
            {
                display.OnWordEntered();
            }
            WordAccepted();
        }
        else
        {
            // Reaching here with isSpecific true means only the dictionary lookup failed.
            if(isSpecific)
            {
                manager.DisplayErrorText("Not In Word List");
            }
            else
                manager.DisplayErrorText("Not the word you need");
        }
    }
    public virtual void WordAccepted()
    {
        //Lets end this scenario
        manager.EndScenario(this, goalIsland);
    }
    //Remove text from the system
    void BackspaceText()
    {
        if (currentString.Length > 0)
        {
            currentString = currentString.Remove(currentString.Length - 1);
            UpdateAllLettersForCurrentString();
        }
    }
    //Go through all our letters and update them
    void UpdateAllLettersForCurrentString()
    {
        for (int i = 0; i < allLetters.Count; i++)
        {
            if (currentString.Length <= i)
            {
                // Slots past the typed length are cleared; prefilled ones keep showing their
                // letter.
                allLetters[i].Clear();
            }
            else
            {
                allLetters[i].LetterInput(currentString[i]);
            }
        }
    }
    /// <summary>
    /// Points follow the letter order, which after StartScenario runs from the far side toward the
    /// goal.
    /// </summary>
    public virtual Vector3[] GetMovementPoints()
    {
        Vector3[] movementSet = new Vector3[allLetters.Count];
        //Add the amount of islands
        for (int i = 0; i < movementSet.Length; i++)
        {
            movementSet[i] = allLetters[i].transform.position;
        }
        return movementSet;
    }
}
