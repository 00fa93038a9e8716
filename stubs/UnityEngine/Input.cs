// Stand-in for the Unity engine's keyboard input. Instead of a device, a test or the example
// presses and releases keys here, and EndFrame plays the engine's step to the next frame:
// a key reads as down or up only in the frame in which it was pressed or released.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> DownThisFrame = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> UpThisFrame = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => Held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => DownThisFrame.Contains(key);

        public static bool GetKeyUp(KeyCode key) => UpThisFrame.Contains(key);

        public static void Press(KeyCode key)
        {
            if (Held.Add(key))
                DownThisFrame.Add(key);
        }

        public static void Release(KeyCode key)
        {
            if (Held.Remove(key))
                UpThisFrame.Add(key);
        }

        public static void EndFrame()
        {
            DownThisFrame.Clear();
            UpThisFrame.Clear();
        }
    }
}
