using UnityEngine;

namespace SeltaVel.Core.Unity
{
    /// <summary>
    /// Which modifier keys are held, on either side of the keyboard.
    /// </summary>
    public static class OptionsListener
    {
        public static bool ShiftHeld => Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift);

        public static bool CtrlHeld => Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl);

        public static bool AltHeld => Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt);
    }
}
