/*
 * Sends this object's dialog to the first IntroDialogManager in the scene.
 */
using UnityEngine;

public class IntroDialogTrigger : MonoBehaviour
{
    public Dialog dialog;

    public void TriggerDialog ()
    {
        FindObjectOfType<IntroDialogManager>().StartDialog(dialog);
    }
}
