/*
 * Reads typed characters each frame and turns them into three static events: letter entered, input
 * ended and backspace. Only the first character of the frame's input string is used, lowercased.
 * Digits, spaces and frames where Tab is pressed are dropped. Listeners subscribe to the static
 * actions, so each one is null-checked before invoking.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class KeyboardInput : MonoBehaviour
{
    public static UnityAction<char> OnKeyEntered;
    public static UnityAction OnInputEnd;
    public static UnityAction OnBackSpace;
    List<char> illegalCharacters = new List<char>(1) {'0','1','2','3','4','5','6','7','8','9',' '};
    void Update()
    {
        if (Input.inputString.Length > 0)
        {

            // If several characters arrive in one frame, only the first is handled; for example,
            // 'Ab' yields 'a'.
            char key = Input.inputString.ToLower()[0];
            //Cannot enter numbers or empty spaces
            if (illegalCharacters.Contains(key) || key == ' ' || Input.GetKeyDown(KeyCode.Tab))
                return;
            // Either a newline character or Return pressed this frame ends input.
            if (key == '\n' || Input.GetKeyDown(KeyCode.Return))
            {
                TextInputEnd();
                return;
            }
            else if (key == '\b')
            {
                BackspaceEntered();
                return;
            }
            KeyInput(key);
        }
    }
    private void KeyInput(char key)
    {
        OnKeyEntered?.Invoke(key);
    }
    private void TextInputEnd()
    {
        OnInputEnd?.Invoke();
    }
    private void BackspaceEntered()
    {
        OnBackSpace?.Invoke();
    }
}
