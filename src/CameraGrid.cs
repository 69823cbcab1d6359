/*
 * Moves the camera one grid cell at a time: every frame it finds the cell that holds the target
 * and eases toward that cell's point.
 */
using UnityEngine;

public class CameraGrid : MonoBehaviour
{
    public Transform target;
    public Vector2 size;
    public float speed;

    private void Update()
    {
        // Snaps the target to the nearest multiple of the cell size and keeps the camera's own z,
        // e.g. x 13 with size.x 10 gives 1.3, which rounds to 1 and then to x 10.
        Vector3 position = new Vector3(Mathf.RoundToInt(target.position.x / size.x) * size.x, Mathf.RoundToInt(target.position.y / size.y) * size.y, transform.position.z);

        // speed is the fraction of the remaining gap closed each frame, clamped to 0–1: 1 snaps at
        // once and 0 never moves.
        transform.position = Vector3.Lerp(transform.position, position, speed);

    }
}
