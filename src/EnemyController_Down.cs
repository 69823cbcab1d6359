using UnityEngine;

public class EnemyController_Down : MonoBehaviour
{
    public float speed = .16f;



    // Update is called once per frame
    void Update()
    {
        // Moves a fixed amount each frame, not each second, so speed follows the frame rate.
        Vector3 position = new Vector3(transform.position.x, transform.position.y - speed, transform.position.z);
        transform.position = position;
    }
}
