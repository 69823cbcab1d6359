using UnityEngine.InputSystem;

/// <summary>
/// The game's input actions, as Unity generates them from the input actions asset: the Gameplay
/// map with its Move action.
/// </summary>
public class PlayerController
{
    public GameplayActions Gameplay { get; } = new GameplayActions();

    public class GameplayActions
    {
        public InputAction Move { get; } = new InputAction();

        public void Enable()
        {
            Move.Enable();
        }

        public void Disable()
        {
            Move.Disable();
        }
    }
}
