/*
 * Starts the ending conversation when its start button is used, and then swaps that button for the
 * continue button.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndingStartConvo : MonoBehaviour
{
    private EndingDialogTrigger dialogTrigger;
    public Button StartButton;
    public Button continueButton;
    
    /// <summary>
    /// Requires an EndingDialogTrigger on the same object.
    /// </summary>
    void Start()
    {
        dialogTrigger = GetComponent<EndingDialogTrigger>();
        continueButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the start button so the dialog cannot be restarted from it.
    /// </summary>
    public void StartConverse()
    {
        dialogTrigger.TriggerDialog();
        StartButton.gameObject.SetActive(false);
        continueButton.gameObject.SetActive(true);
    }
}
