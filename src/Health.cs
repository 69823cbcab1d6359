/*
 * Tracks the player's hearts from zero to three and shows them by toggling three heart objects.
 * When none remain, it puts the game into the failed-room state. Other code changes health through
 * UpdateCurrentHealth, and every write to the count refreshes the hearts shown.
 */
using UnityEngine;

public class Health : MonoBehaviour
{
    public GameObject[] heartSprites;

    /// <summary>
    /// Raw stored count. It can sit one step outside 0..3, because only the getter clamps.
    /// </summary>
    private int cHeartCount;
    public int CurrentHeartCount 
    { 
        get
        {
            // Clamping on read keeps increments bounded. At 3, AddHeart reads 3 and stores 4,
            // which still reads as 3. At 0, RemoveHeart stores -1, which still reads as 0.
            if(cHeartCount < 0)
            {
                return 0;
            }
            else if(cHeartCount > 3)
            {
                return 3;
            }
            else
            {
                return cHeartCount;
            }
        }

        set
        {
            cHeartCount = value;
            UpdateHeartSprites();
        }
    }

    private void Start()
    {
        // Goes through the setter so the heart objects are shown from the start.
        CurrentHeartCount = 3;
    }

    private void Update()
    {

    }

    /// <summary>
    /// Passing false adds a heart and passing true removes one.
    /// </summary>
    public void UpdateCurrentHealth(bool remove)
    {
        if (remove == false)
        {
            AddHeart();
        }
        else
        {
            RemoveHeart();
        }
    }

    private void AddHeart()
    {
        CurrentHeartCount++;
        Debug.Log("Gained a heart");
    }

    private void RemoveHeart()
    {
        CurrentHeartCount--;
        Debug.Log("Lost a heart");
    }

    private void UpdateHeartSprites()
    {
        // Expects at least three entries, and heart 0 is the last one hidden.
        if(CurrentHeartCount == 3)
        {
            for (int i = 0; i < 3; ++i)
            {
                heartSprites[i].SetActive(true);
            }
        }

        if (CurrentHeartCount == 2)
        {
            heartSprites[2].SetActive(false);
            heartSprites[1].SetActive(true);
            heartSprites[0].SetActive(true);
        }

        if (CurrentHeartCount == 1)
        {
            heartSprites[2].SetActive(false);
            heartSprites[1].SetActive(false);
            heartSprites[0].SetActive(true);
        }

        if(CurrentHeartCount == 0)
        {
            for(int i = 0; i < 3; ++i)
            {
                heartSprites[i].SetActive(false);
            }

            // Reached on every write that leaves zero hearts, so removing a heart at zero sets
            // this state again.
            GameManager.Instance.CurrentGameState = GameManager.GameState.FailedRoom;
        }
    }
}
