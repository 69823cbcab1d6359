/*
 * Moves the player in four directions from arrow keys, WASD or the legacy d-pad axes. It sets the
 * Rigidbody2D velocity and picks the sprite that matches the direction. Only one direction applies
 * per frame, checked in the order right, left, up, down, so diagonal movement never happens. A
 * PlayerController action map is enabled and disabled along with the component, and its Move
 * action keeps the latest stick value in move.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class PlayerMovement : MonoBehaviour {
    private PlayerController controls;
    float dpadX;
    float dpadY;

    public Sprite frontFacing;
    public Sprite leftFacing;
    public Sprite backFacing;

    SpriteRenderer myRenderer;
    float speed = 5;
    Vector2 move;

    private void Awake() {
        // Created in Awake so it exists before OnEnable enables its map. A canceled Move resets
        // move to zero.
        controls = new PlayerController();
        controls.Gameplay.Move.performed += ctx => move = ctx.ReadValue<Vector2>();
        controls.Gameplay.Move.canceled += ctx => move = Vector2.zero;
    }

    // Start is called before the first frame update
    void Start() {
        myRenderer = GetComponent<SpriteRenderer>();
    }

    private void OnEnable() {
        controls.Gameplay.Enable();
    }

    private void OnDisable() {
        controls.Gameplay.Disable();
    }

    // Update is called once per frame
    void Update () {
        //gamepad input
        dpadX = Input.GetAxis("Dpad X");
        // These axis names must exist in the legacy Input Manager. Only exact values of 1 or -1
        // count as a press below.
        dpadY = Input.GetAxis("Dpad Y");
        
        //RIGHT input
        if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D) || dpadX == 1) {
            GetComponent<Rigidbody2D>().velocity = new Vector2(4, 0);
            // One side-facing sprite serves both horizontal directions, and flipping it gives the
            // right-facing look.
            myRenderer.flipX = true;
            GetComponent<SpriteRenderer>().sprite = leftFacing;
        }
        //LEFT Input
        else if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A) || dpadX == -1) {
            GetComponent<Rigidbody2D>().velocity = new Vector2(-4, 0);
            GetComponent<SpriteRenderer>().sprite = leftFacing;
            myRenderer.flipX = false;
        }
        //UP Input
        else if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W) || dpadY == 1) {
            // Vertical moves leave flipX as the last horizontal move set it.
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 4);
            GetComponent<SpriteRenderer>().sprite = backFacing;
        }
        //DOWN Input
        else if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S) || dpadY == -1) {
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, -4);
            GetComponent<SpriteRenderer>().sprite = frontFacing;
        } else if (!Input.GetKey(KeyCode.LeftArrow) || !Input.GetKey(KeyCode.RightArrow) 
            || !Input.GetKey(KeyCode.A) || !Input.GetKey(KeyCode.D)) {
            // When no direction is held, the body stops instead of keeping its previous velocity.
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        } else if (!Input.GetKey(KeyCode.UpArrow) || !Input.GetKey(KeyCode.DownArrow) 
            || !Input.GetKey(KeyCode.W) || !Input.GetKey(KeyCode.S)) {
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        }

    }
}
