/*
 * One letter slot of a word scenario. It shows the typed character or an underscore, keeps
 * currentLetter for other slots to read, and checks its own restriction. Vowel slots accept only
 * a, e, i, o or u. Matches slots must equal the letter held by a linked slot. Prefilled slots show
 * and keep a fixed letter. When a word is accepted, a Locks slot becomes Prefilled with the letter
 * it held, so later runs keep it.
 */
using TMPro;
using UnityEngine;
using NaughtyAttributes;
using System.Linq;
public class ScenarioLetterDisplay : MonoBehaviour
{
    [SerializeField]
    TMP_Text letterDisplay;
    Camera cam;
    Color[] colorsForRestrictions = { Color.red, Color.blue, Color.yellow, Color.green };
    char[] vowels = { 'a', 'e', 'i', 'o', 'u' };
    [SerializeField]
    SpriteRenderer mat;
    [HideInInspector]
    public char currentLetter = ' ';
    public RestrictionType thisRestriction;

    //Types of features for letters
    public enum RestrictionType
    {
        None,
        Prefilled, //Start with this liteter already chosen
        Vowel, //Has to be a vowel
        Matches,//Same as the previous aldready chosen letter
        Locks//Letter has to stay the same forever?
    }
    [SerializeField, ShowIf("thisRestriction", RestrictionType.Matches)]
    ScenarioLetterDisplay matchingLetter;
    [SerializeField, ShowIf("thisRestriction", RestrictionType.Prefilled)]
    public char prefillLetter;
    void Start()
    {
        cam = Camera.main;
        mat = GetComponentInChildren<SpriteRenderer>();

        // Colours are indexed by offset from Vowel: Vowel 2-2=0 red, Matches 3-2=1 blue, Locks
        // 4-2=2 yellow.
        if (thisRestriction >= RestrictionType.Vowel)
        {
            //Set our restriciton color
            mat.color = colorsForRestrictions[(int)thisRestriction - (int)RestrictionType.Vowel];
            letterDisplay.color = colorsForRestrictions[(int)thisRestriction - (int)RestrictionType.Vowel];
        }

        if (thisRestriction == RestrictionType.Prefilled)
        {
            currentLetter = prefillLetter;
            letterDisplay.text = prefillLetter.ToString();
        }
    }
    void Update()
    {
    }
    public bool CheckRestriction(string currentWord, char newLetter)
    {
        if (thisRestriction == RestrictionType.Vowel)
        {
            //Check if it is a vowel
            if (!vowels.Contains(newLetter)) GetComponentInParent<ScenarioManager>().DisplayErrorText("Red letters must be vowels");
            // A rejected letter also shows an error through the parent ScenarioManager, and the
            // false result makes Scenario drop the key.
            return vowels.Contains(newLetter);
        }
        else if (thisRestriction == RestrictionType.Matches)
        {
            // An empty linked slot imposes no constraint, so the first slot of a matched pair can
            // take any letter.
            if (matchingLetter.currentLetter == ' ') return true;
            if (newLetter != matchingLetter.currentLetter) GetComponentInParent<ScenarioManager>().DisplayErrorText("Blue Letters Must Match");
            return newLetter == matchingLetter.currentLetter;
        }
        return true;
    }
    public void LetterInput(char letter)
    {
        currentLetter = letter;
        letterDisplay.text = letter.ToString();
    }
    public void Clear()
    {
        //Refilled letters dont get cleared
        if (thisRestriction == RestrictionType.Prefilled)
        {
            letterDisplay.text = prefillLetter.ToString();
            return;
        }
        // Non-prefilled slots go back to an underscore, with a space as the empty sentinel.
        letterDisplay.text = "_";
        currentLetter = ' ';
    }
    //When the word is successful - Rock problems cecome fixed
    public void OnWordEntered()
    {
        // The locked letter becomes the prefill, so Scenario's TextInput inserts it automatically
        // on later entries.
        if (thisRestriction == RestrictionType.Locks)
        {
            thisRestriction = RestrictionType.Prefilled;
            prefillLetter = currentLetter;
        }
    }
}
