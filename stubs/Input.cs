// Stand-in of the Unity engine's input: the legacy Input class and the Input System's InputAction.
// The host (the example) holds keys, presses buttons and sets axes through Host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Space, A, D, S, W, UpArrow, DownArrow, RightArrow, LeftArrow
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static readonly HashSet<string> buttons = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        public static bool GetButtonDown(string buttonName) => buttons.Contains(buttonName);

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;

        internal static void Clear()
        {
            held.Clear();
            down.Clear();
            buttons.Clear();
            axes.Clear();
        }
    }
}

namespace UnityEngine.InputSystem
{
    /// <summary>An action that no device drives here: it keeps its handlers and its enabled state.</summary>
    public class InputAction
    {
        public struct CallbackContext
        {
            object value;

            public TValue ReadValue<TValue>() where TValue : struct => value is TValue v ? v : default;
        }

        public event Action<CallbackContext> performed;
        public event Action<CallbackContext> canceled;

        public bool enabled { get; private set; }

        public void Enable() => enabled = true;

        public void Disable() => enabled = false;
    }
}
