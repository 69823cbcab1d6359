/*
 * Reveals fullText one more character per frame in the Text component on this object, starting as
 * soon as the object starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TypeWriterEffect : MonoBehaviour
{
    string currentText = "";
    public string fullText;
    public Button nextButton;

    // Start is called before the first frame update
    void Start()
    {
        TextStart();

    }

    public IEnumerator ShowText()
    {
        // Runs to Length inclusive so the last step shows the whole string, e.g. "abc" shows "",
        // "a", "ab" and "abc" over four frames.
        for(int i =0; i < fullText.Length + 1; i++)
        {
            currentText = fullText.Substring(0, i);
            // Requires a Text component on this object; it is looked up again on every frame.
            this.GetComponent< Text>().text = currentText;
            yield return null;
        }
    }

    public void TextStart()
    {
        StartCoroutine(ShowText());
    }
}
