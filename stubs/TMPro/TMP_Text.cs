// Stand-in for TextMesh Pro's TMP_Text: a text and its colour; nothing is drawn.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : MonoBehaviour
    {
        public string text = "";
        public Color color;
    }
}
