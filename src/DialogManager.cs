/*
 * Holds a named list of sentences and steps through them one call at a time. When none are left it
 * loads another scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Serializable so the name and sentences can be edited in the Inspector and passed to any of the
/// dialog managers.
/// </summary>
[System.Serializable]
public class Dialog
{
    public string name;

    [TextArea(3, 10)]
    public string[] sentences;

}
public class DialogManager : MonoBehaviour
{
    /// <summary>
    /// Created in Start, so StartDialog must not run before this object's Start has run.
    /// </summary>
    private Queue<string> sentences;

    void Start()
    {
        sentences = new Queue<string>();
    }

    public void StartDialog (Dialog dialog)
    {
        Debug.Log("talk to " + dialog.name);

        // Clearing first means a new dialog drops any sentences left over from an earlier one.
        sentences.Clear();

        foreach(string sentence in dialog.sentences)
        {
            sentences.Enqueue(sentence);
        }
        // Shows the first sentence at once, so the first call to DisplayNextSentence shows the
        // second.
        DisplayNextSentence();
    } 

    public void DisplayNextSentence ()
    {

        // A dialog with no sentences reaches this at once from StartDialog and ends straight away.
        if (sentences.Count == 0)
        {
            EndConvo();
            return;
        }

        string sentence = sentences.Dequeue();
        // Logs how many sentences remain after the dequeue, so the last sentence logs 0.
        Debug.Log(sentences.Count);


        // Remaining counts from 0 to 8 log their parity here. Any larger count falls through to
        // the final else and logs "odd".
        if (sentences.Count == 8)
        {
            Debug.Log("number is even");
        }
        else if (sentences.Count == 7)
        {
            Debug.Log("number is odd");
        }
        else if (sentences.Count == 6)
        {
            Debug.Log("number is even");
        }
        else if (sentences.Count == 5)
        {
            Debug.Log("number is odd");
        }
        else if (sentences.Count == 4)
        {
            Debug.Log("number is even");
        }
        else if (sentences.Count == 3)
        {
            Debug.Log("number is odd");
        }
        else if (sentences.Count == 2)
        {
            Debug.Log("number is even");
        }
        else if (sentences.Count == 1)
        {
            Debug.Log("number is odd");
        }
        else if (sentences.Count == 0)
        {
            Debug.Log("number is even");
        }
        else
            Debug.Log("number is odd");
    }

    public void EndConvo()
    {
        Debug.Log("reached end of convo");
        // Loads by scene name, which must match a scene in the build settings.
        SceneManager.LoadScene("Untitled1");
    }
}
