/*
 * Hands this object's Inspector-set dialog to the first DialogManager found in the scene.
 */
using UnityEngine;

public class DialogTrigger : MonoBehaviour
{
    public Dialog dialog;

    public void TriggerDialog ()
    {
        FindObjectOfType<DialogManager>().StartDialog(dialog);
    }
}
