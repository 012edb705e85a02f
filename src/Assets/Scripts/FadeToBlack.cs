/*
 * Fades a CanvasGroup to opaque over about one second, loads build scene 1 asynchronously, then
 * fades back to transparent. The object is kept across the load so the second fade can run, and
 * StartGame reaches the last awakened instance through main.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeToBlack : MonoBehaviour
{
    CanvasGroup canvasGroup;
    static FadeToBlack main;
    void Awake()
    {
        canvasGroup = GetComponent<CanvasGroup>();
        DontDestroyOnLoad(this);
        main = this;
    }

    public static void StartGame()
    {
        main.StartCoroutine(main.LoadIntoGame());
    }

    public IEnumerator LoadIntoGame()
    {
        float timer = 0;
        while (timer < 1)
        {
            timer += Time.deltaTime;
            canvasGroup.alpha = timer;
            yield return null;
        }
        // Waiting on the async load means the fade-out starts only after scene 1 has finished
        // loading.
        yield return SceneManager.LoadSceneAsync(1);
        timer = 0;
        while (timer < 1)
        {
            timer += Time.deltaTime;
            canvasGroup.alpha = 1 - timer;
            yield return null;
        }
    }
}
