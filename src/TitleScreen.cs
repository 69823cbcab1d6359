/*
 * Button handler that hides the title panel and shows the dialogue panel.
 */
using UnityEngine;

public class TitleScreen : MonoBehaviour
{
    public GameObject dialogueScreen;
    public GameObject titleScreen;

    void Start()
    {
        
    }
    
    void Update()
    {
        
    }

    /// <summary>
    /// Showing the dialogue panel first means both are never hidden at once.
    /// </summary>
    public void StartGame()
    {
        dialogueScreen.gameObject.SetActive(true);
        titleScreen.gameObject.SetActive(false);
    }
}
