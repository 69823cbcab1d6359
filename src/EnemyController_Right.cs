/*
 * Moves the object right by a fixed step each frame and keeps its sprite flipped on x.
 */
using UnityEngine;

public class EnemyController_Right : MonoBehaviour
{
    public float speed = .16f;
    private SpriteRenderer myRend;

    void Start()
    {
        myRend = GetComponent<SpriteRenderer>();
    }
    void Update()
    {
        // speed is units per frame because no deltaTime is used, so movement speed depends on
        // frame rate.
        Vector3 position = new Vector3(transform.position.x + speed, transform.position.y, transform.position.z);
        transform.position = position;
        
        // Set every frame for as long as this component stays enabled.
        myRend.flipX = true;
    }
}
