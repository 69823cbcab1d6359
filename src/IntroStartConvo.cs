/*
 * Starts the intro conversation from the start button, then shows the continue button in its
 * place.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class IntroStartConvo : MonoBehaviour
{
    private IntroDialogTrigger dialogTrigger;
    public Button StartButton;
    public Button continueButton;
    
    /// <summary>
    /// Needs an IntroDialogTrigger on the same object; the continue button stays hidden until the
    /// talk begins.
    /// </summary>
    void Start()
    {
        dialogTrigger = GetComponent<IntroDialogTrigger>();
        continueButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hiding the start button keeps the dialog from restarting partway through.
    /// </summary>
    public void StartConverse()
    {
        dialogTrigger.TriggerDialog();
        StartButton.gameObject.SetActive(false);
        continueButton.gameObject.SetActive(true);
    }
}
