/*
 * Turns Unity KeyCodes into display text for key bindings. A static constructor fills two lookup
 * tables once: one-line names, which include localised mouse names and short symbols, and two-line
 * names for the mouse buttons. Convert falls back to the enum name. ConvertTwoLine falls back to
 * Convert.
 */
using System.Collections.Generic;
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using UnityEngine;

namespace SeltaVel.PlayerProfiles
{
    public static class UnityKeyDescriptions
    {
        /// <summary>
        /// One-line names for keys whose enum names read poorly. A key missing from this table
        /// shows its KeyCode name.
        /// </summary>
        private static readonly Dictionary<KeyCode, string> Dictionary;
        private static readonly Dictionary<KeyCode, string> DictionaryTwoLine;
        /// <summary>
        /// Public and settable, but only the static constructor assigns it here.
        /// </summary>
        public static ILocFile _locFile;

        static UnityKeyDescriptions()
        {
            Dictionary = new Dictionary<KeyCode, string>();
            DictionaryTwoLine = new Dictionary<KeyCode, string>();

            _locFile = Loc.GetFile("PlayerProfiles_KeyMapping_UnityKeyDescriptions");

            // Only the mouse names go through the localisation file. The other entries are fixed
            // strings.
            Dictionary[KeyCode.Mouse0] = _locFile.Get("String_LeftMouse", "left mouse", true);
            Dictionary[KeyCode.Mouse1] = _locFile.Get("String_RightMouse", "right mouse", true);
            Dictionary[KeyCode.Mouse2] = _locFile.Get("String_MiddleMouse", "middle mouse", true);

            // Fixed two-line text with a newline between the words. It holds only the three mouse
            // buttons.
            DictionaryTwoLine[KeyCode.Mouse0] = "left\nmouse";
            DictionaryTwoLine[KeyCode.Mouse1] = "right\nmouse";
            DictionaryTwoLine[KeyCode.Mouse2] = "middle\nmouse";

            // Add in descriptions for some UnityKeys to provide
            // more friendly names.
            Dictionary[KeyCode.LeftBracket] = "[";
            Dictionary[KeyCode.RightBracket] = "]";

            Dictionary[KeyCode.RightArrow] = "►";
            Dictionary[KeyCode.LeftArrow] = "◄";
            Dictionary[KeyCode.UpArrow] = "▲";
            Dictionary[KeyCode.DownArrow] = "▼";

            Dictionary[KeyCode.Alpha0] = "0";
            Dictionary[KeyCode.Alpha1] = "1";
            Dictionary[KeyCode.Alpha2] = "2";
            Dictionary[KeyCode.Alpha3] = "3";
            Dictionary[KeyCode.Alpha4] = "4";
            Dictionary[KeyCode.Alpha5] = "5";
            Dictionary[KeyCode.Alpha6] = "6";
            Dictionary[KeyCode.Alpha7] = "7";
            Dictionary[KeyCode.Alpha8] = "8";
            Dictionary[KeyCode.Alpha9] = "9";

            Dictionary[KeyCode.Backslash] = @"\";
            Dictionary[KeyCode.CapsLock] = "CAPS";
            Dictionary[KeyCode.Semicolon] = ";";

            Dictionary[KeyCode.LeftShift] = "L-shift";
            Dictionary[KeyCode.LeftControl] = "L-ctrl";
            Dictionary[KeyCode.RightShift] = "R-shift";
            Dictionary[KeyCode.RightControl] = "R-ctrl";

            Dictionary[KeyCode.Backspace] = "BK-SP";
        }

        public static string Convert(KeyCode code)
        {
            string result;
            // A lookup miss returns the enum name, so KeyCode.Q shows as "Q".
            return Dictionary.TryGetValue(code, out result) ? result : code.ToString();
        }

        public static string ConvertTwoLine(KeyCode code)
        {
            string result;

            // A two-line miss falls back through Convert: KeyCode.Alpha3 gives "3", and KeyCode.Q
            // gives "Q".
            return !DictionaryTwoLine.TryGetValue(code, out result) ? Convert(code) : result;
        }
    }
}
