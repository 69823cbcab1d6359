/*
 * Plays the ending conversation: each sentence is typed out one letter per frame. The speaker name
 * and background panels change based on how many sentences remain, and the title scene loads once
 * the queue is empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EndingDialogManager : MonoBehaviour
{
    public GameObject dialogBG;
    public GameObject actionBG;
    public Text nameText;
    public Text convoContent;
    /// <summary>
    /// Allocated in Start, so StartDialog must not be called before then.
    /// </summary>
    private Queue<string> sentences;

    void Start()
    {
        sentences = new Queue<string>();
    }

    public void StartDialog (Dialog dialog)
    {
        // Sets the opening speaker; later branches in DisplayNextSentence overwrite it.
        nameText.text = dialog.name;
        sentences.Clear();

        foreach(string sentence in dialog.sentences)
        {
            sentences.Enqueue(sentence);
        }
        DisplayNextSentence();
    } 

    public void DisplayNextSentence ()
    {
        if (sentences.Count == 0)
        {
            EndConvo();
            return;
        }
        string sentence = sentences.Dequeue();
        // Stops the previous typing coroutine so two sentences never append letters into the same
        // text at once.
        StopAllCoroutines();
        StartCoroutine(TypeSentence(sentence));
        
        // Branches depend on the count left after the dequeue, so they assume a set dialog length.
        // With 12 sentences, the first call leaves 11, the action panel appears at 8, the dialog
        // returns at 7, and the action panel appears again at 1.
        if (sentences.Count == 11)
        {
            Debug.Log("number is odd");
        }
        else if (sentences.Count == 10)
        {
            Debug.Log("number is even");
        }
        else if (sentences.Count == 9)
        {
            Debug.Log("number is odd");
        }
        else if (sentences.Count == 8)
        {
            nameText.text = "";
            Debug.Log("number is even");
            dialogBG.gameObject.SetActive(false);
            actionBG.gameObject.SetActive(true);
        }
        else if (sentences.Count == 7)
        {
            nameText.text = "KING PATTY";
            Debug.Log("number is even");
            dialogBG.gameObject.SetActive(true);
            actionBG.gameObject.SetActive(false);
        }
        else if (sentences.Count == 6)
        {
            Debug.Log("number is even");
            nameText.text = "ROLIN";
        }
        else if (sentences.Count == 5)
        {
            Debug.Log("number is even");
        }
        else if (sentences.Count == 4)
        {
            nameText.text = "KING PATTY";
        }
        else if (sentences.Count == 3)
        {
            Debug.Log("number is even");
        }
        else if (sentences.Count == 2)
        {
            Debug.Log("number is even");
        }
        else if (sentences.Count == 1)
        {
            nameText.text = "";
            dialogBG.gameObject.SetActive(false);
            actionBG.gameObject.SetActive(true);
        }
        else
            Debug.Log("number is odd");
    }

    /// <summary>
    /// Adds one character per frame, e.g. a 40-letter sentence takes 40 frames; calling
    /// DisplayNextSentence again stops it midway.
    /// </summary>
    IEnumerator TypeSentence(string sentence)
    {
        convoContent.text = "";
        foreach (char letter in sentence.ToCharArray())
        {
            convoContent.text += letter;
            yield return null;
        }
    }

    public void EndConvo()
    {
        // Called when the queue is empty on the call after the last sentence.
        SceneManager.LoadScene("Titlescreen");
    }
}
