// Stand-in for Unity's Input: the host sets the mouse and presses keys; a button's or key's change is seen in the one frame after it.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> pressedKeys = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static bool held, wasHeld, down, up;

        public static Vector3 mousePosition { get; private set; }
        public static bool multiTouchEnabled { get; set; }

        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        // The host's part: the mouse in screen pixels, and whether its left button is held.
        public static void SetMouse(Vector3 pixels, bool button)
        {
            mousePosition = pixels;
            held = button;
        }

        public static void PressKey(KeyCode key) => pressedKeys.Add(key);

        internal static void NextFrame()
        {
            down = held && !wasHeld;
            up = !held && wasHeld;
            wasHeld = held;
            keysDown.Clear();
            keysDown.UnionWith(pressedKeys);
            pressedKeys.Clear();
        }

        internal static void Reset()
        {
            held = wasHeld = down = up = false;
            pressedKeys.Clear();
            keysDown.Clear();
            mousePosition = Vector3.zero;
        }
    }
}
