/*
 * Places this object at the stored checkpoint when the scene starts. On touching an enemy, it
 * sends the player back there and reports the hit to Health.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerPos : MonoBehaviour
{
    private GameMaster gm;
    public GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        // Requires an object tagged "GM" with a GameMaster, or the lookup throws.
        gm = GameObject.FindGameObjectWithTag("GM").GetComponent<GameMaster>();
        transform.position = gm.lastCheckPointPos;
        
    }

    // Update is called once per frame
    void Update()
    {
     if(Input.GetKeyDown(KeyCode.Space))
        {
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("PlayerKiller"))
        {
            
            // Moves the assigned player object, which may differ from this transform.
            player.transform.position = gm.lastCheckPointPos;
            // Requires a Health component on this object.
            GetComponent<Health>().UpdateCurrentHealth(true);
        }
    }
}
