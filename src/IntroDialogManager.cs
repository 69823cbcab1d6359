/*
 * Plays the intro conversation. Sentences are queued and typed out one letter per frame. The
 * speaker name and the dialog or action backgrounds change based on how many sentences remain.
 * Once the queue runs out, the game scene loads by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IntroDialogManager : MonoBehaviour
{
    public GameObject dialogBG;
    public GameObject actionBG;
    public GameObject pattygoniaSong;
    public Text nameText;
    public Text convoContent;
    public Button nextButton;

    private Queue<string> sentences;

    void Start()
    {
        sentences = new Queue<string>();
        // Turns on the music object as soon as this manager starts.
        pattygoniaSong.gameObject.SetActive(true);
    }

    public void StartDialog(Dialog dialog)
    {
        nameText.text = dialog.name;
        sentences.Clear();

        foreach (string sentence in dialog.sentences)
        {
            sentences.Enqueue(sentence);
        }
        DisplayNextSentence();
    }

    /// <summary>
    /// Each call shows the next sentence; the call after the last one ends the conversation.
    /// </summary>
    public void DisplayNextSentence()
    {
        if (sentences.Count == 0)
        {
            EndConvo();
            return;
        }
        string sentence = sentences.Dequeue();
        // Stops any sentence still typing so the new one starts on empty text.
        StopAllCoroutines();
        StartCoroutine(TypeSentence(sentence));

        // Keyed to the count left after the dequeue. With 18 sentences, the first call leaves 17,
        // the action panel appears at 15, and speakers alternate from 12 on. Count 0, the last
        // sentence, falls to the final else and shows the dialog panel with the name set to ROLIN.
        if (sentences.Count == 17)
        {
            Debug.Log("number is even");
        }
        else if (sentences.Count == 16)
        {
            Debug.Log("number is even");
        }
        else if (sentences.Count == 15)
        {
            // Clearing the name and swapping panels marks a narration beat without a speaker.
            nameText.text = "";
            Debug.Log("number is odd");
            dialogBG.gameObject.SetActive(false);
            actionBG.gameObject.SetActive(true);
        }
        else if (sentences.Count == 14)
        {
            nameText.text = "ROYAL GUARD";
            Debug.Log("number is even");
            dialogBG.gameObject.SetActive(true);
            actionBG.gameObject.SetActive(false);
        }
        else if (sentences.Count == 13)
        {
            nameText.text = "";
            dialogBG.gameObject.SetActive(false);
            actionBG.gameObject.SetActive(true);
        }
        else if (sentences.Count == 12)
        {
            nameText.text = "KING PATTY";
            dialogBG.gameObject.SetActive(true);
            actionBG.gameObject.SetActive(false);
        }
        else if (sentences.Count == 11)
        {
            nameText.text = "ROLIN";
        }
        else if (sentences.Count == 10)
        {
            nameText.text = "KING PATTY";
        }
        else if (sentences.Count == 9)
        {
            nameText.text = "ROLIN";
        }
        else if (sentences.Count == 8)
        {
            nameText.text = "KING PATTY";
        }
        else if (sentences.Count == 7 || sentences.Count == 6)
        {
            // the current speaker stays
        }
        else if (sentences.Count == 5)
        {
            nameText.text = "ROLIN";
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
        {
            nameText.text = "ROLIN";
            dialogBG.gameObject.SetActive(true);
            actionBG.gameObject.SetActive(false);
        }



    }

    /// <summary>
    /// One character per frame; text is rebuilt by string concatenation each step.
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
        Debug.Log("reached end of convo");
        // Scene must be listed in the build settings under this exact name.
        SceneManager.LoadScene("GameScreen_Bramevan");
    }
}
