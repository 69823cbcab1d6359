/*
 * Passes this object's dialog to the first EndingDialogManager found in the scene.
 */
using UnityEngine;

public class EndingDialogTrigger : MonoBehaviour
{
    public Dialog dialog;

    public void TriggerDialog ()
    {
        FindObjectOfType<EndingDialogManager>().StartDialog(dialog);
    }
}
