/*
 * Registers itself as the static main instance, then hides until Island shows it.
 */
using UnityEngine;

public class PathSelector : MonoBehaviour
{
    static public PathSelector main;
    void Awake()
    {
        main = this;
        gameObject.SetActive(false);
    }
}
