using UnityEngine;
using UnityEngine.UI;

public class Item : MonoBehaviour
{
    [SerializeField] private bool withinRange = false;
    public GameManager.ObjectiveItemType itemType;

    /// <summary>
    /// Tracks whether a Player-tagged collider is inside this trigger; the pickup itself happens in
    /// Update.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            withinRange = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            withinRange = false;
        }
    }

    private void Update()
    {
        // if player is in range and presses interact, add to the matching counter in GameManager and destroy this
        if (withinRange && Input.GetButtonDown("InteractButton"))
        {
            
            // Counts first, then destroys the item, so each item adds to the count once.
            GameManager.Instance.UpdateObjectiveStats(itemType);
            Destroy(gameObject);
        }

    }
}
