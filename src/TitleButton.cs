/*
 * Swaps the title panel for the dialogue panel when its button is pressed.
 */
using UnityEngine;

public class TitleButton : MonoBehaviour
{
    public GameObject dialogueScreen;
    public GameObject titleScreen;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Both panel references must be set in the Inspector.
    /// </summary>
    public void StartGame()
    {
        dialogueScreen.gameObject.SetActive(true);
        titleScreen.gameObject.SetActive(false);
    }
}
