/*
 * A component whose check returns its input string unchanged.
 */
using UnityEngine;

public class ScenarioRestrictions : MonoBehaviour
{
    public string CheckRestriction(string letter)
    {
        return letter;
    }
}
