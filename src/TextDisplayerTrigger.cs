/*
 * Shows a text label while this object overlaps a collider tagged "TextDisplayer", and hides it on
 * exit.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextDisplayerTrigger : MonoBehaviour
{
    public GameObject interactionObject;
    public Text didTheThingText;

    void Start()
    {
        // Hidden at start so the label only appears on overlap.
        didTheThingText.gameObject.SetActive(false);
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Needs a collider on this object, and a Rigidbody2D on one side, to receive trigger events.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "TextDisplayer")
        {
            didTheThingText.gameObject.SetActive(true);
            
        }


    }

    /// <summary>
    /// Leaving the tagged area hides the label again, even if another tagged collider still
    /// overlaps.
    /// </summary>
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "TextDisplayer")
        {
            didTheThingText.gameObject.SetActive(false);

        }


    }
}
