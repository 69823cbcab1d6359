/*
 * Keeps one persistent object holding the last checkpoint position across scene loads.
 */
using UnityEngine;

public class GameMaster : MonoBehaviour
{
    public static GameMaster instance;
    public Vector2 lastCheckPointPos;

    private void Awake()
    {
        // The first instance survives loads. Later copies, such as one created when a scene
        // reloads, destroy themselves, so the stored checkpoint is kept.
        if (instance == null)
        { 
        
            instance = this;
            DontDestroyOnLoad(instance);
           
        }
        else
        {
            Destroy(gameObject);
           
        }
    }


}
