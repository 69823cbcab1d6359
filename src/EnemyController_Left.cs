/*
 * Moves the object left by a fixed step each frame and keeps its sprite facing unflipped.
 */
using UnityEngine;

public class EnemyController_Left : MonoBehaviour
{
    public float speed = .16f;
    private SpriteRenderer myRend;

    void Start()
    {
        myRend = GetComponent<SpriteRenderer>();
    }


    void Update()
    {
        // No deltaTime is used, so speed is in units per frame, e.g. 0.16 at 60 fps is 9.6 units
        // per second.
        Vector3 position = new Vector3(transform. position.x - speed, transform.position.y, transform.position.z);
        transform.position = position;

        // Set every frame, so it overrides any flip set elsewhere while this component is on.
        myRend.flipX = false;
    }
}
