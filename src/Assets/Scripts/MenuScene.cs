/*
 * The first Space press starts the fade into the game, and gone ignores any later presses.
 */
using UnityEngine;

public class MenuScene : MonoBehaviour
{
    public bool gone;
    void Update()
    {
        if(gone)
            return;
        if(Input.GetKeyDown(KeyCode.Space))
        {
            FadeToBlack.StartGame();
            gone = true;
        }
    }
}
