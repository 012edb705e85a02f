/*
 * Loads a newline-separated word list from a text asset on Awake. It exposes a static check for
 * whether a typed word is in that list, through the instance stored in main.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
public class DictionaryParser : MonoBehaviour
{
    [SerializeField]
    TextAsset textFileOfWords;

    static DictionaryParser main;
    [SerializeField, HideInInspector]
    List<string> wordList;
    void Awake()
    {
        main = this;
        GenerateWordList();
    }
    [ContextMenu("Generate Word list")]
    void GenerateWordList()
    {
        // Each line is trimmed so trailing carriage returns or spaces do not block a match,
        // because Contains compares exactly and is case-sensitive.
        wordList = textFileOfWords.text.Split('\n').Select((p) => p.Trim()).ToList();
    }
    static public bool IsWordLegal(string word)
    {
        return main.wordList.Contains(word);
    }

}
