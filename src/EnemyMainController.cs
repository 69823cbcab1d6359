/*
 * Steers an enemy by turning its four direction components on and off. Each time it enters a
 * tagged turn marker, it enables the direction that marker names and disables the one before it.
 */
using UnityEngine;

public class EnemyMainController : MonoBehaviour
{
    public EnemyController_Left goLeft;
    public EnemyController_Right goRight;
    public EnemyController_Up goUp;
    public EnemyController_Down goDown;

    public GameObject leftTurn;
    public GameObject rightTurn;
    public GameObject upTurn;
    public GameObject downTurn;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Needs all four direction components on this object; GetComponent on one that is missing
    /// returns null and the enabled assignment throws.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        // Each branch disables only the previous direction in the cycle up, left, down, right.
        // Markers must be met in that order, or two movers stay enabled together; e.g. a
        // "leftturn" hit while moving right leaves Left and Right both moving the object each
        // frame.
        if (col.gameObject.tag == "leftturn")
        {
            gameObject.GetComponent<EnemyController_Left>().enabled = true;
            gameObject.GetComponent<EnemyController_Up>().enabled = false;
        }

        if (col.gameObject.tag == "downturn")
        {
            gameObject.GetComponent<EnemyController_Down>().enabled = true;
            gameObject.GetComponent<EnemyController_Left>().enabled = false;
        }

        if (col.gameObject.tag == "rightturn")
        {
            gameObject.GetComponent<EnemyController_Right>().enabled = true;
            gameObject.GetComponent<EnemyController_Down>().enabled = false;
        }

        if (col.gameObject.tag == "upturn")
        {
            gameObject.GetComponent<EnemyController_Up>().enabled = true;
            gameObject.GetComponent<EnemyController_Right>().enabled = false;
        }
    }

}
