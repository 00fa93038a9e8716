/*
 * Flag set for UI background behaviour, with a helper that tests whether two values share any
 * bits.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Flags]
    public enum UiBackgroundMode
    {
        Off = 0,                            //0       (0000000 in binary)
        On = 1 << 0,                        //1       (0000001 in binary)
        Fade = 1 << 1,                      //2       (0000010 in binary)         
        PersonalOnly = 4                    //4       (0000100 in binary)
    }

    public static class UiBackgroundModeExt
    {
        /// <summary>
        /// True if any bit of flags is set, not all of them: On | Fade tested with Fade gives true,
        /// and testing with Off always gives false.
        /// </summary>
        public static bool HasAFlagNoGarbage(this UiBackgroundMode value, UiBackgroundMode flags)
        {
            return (value & flags) != 0;
        }
    }
}
