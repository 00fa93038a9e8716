/*
 * Describes a screen setup by a caller-supplied hash code, width, height and font size, with value
 * equality over all four fields. Width and height pass through Rounding.RIncrement with 100 before
 * being stored. They come either from Unity's current Screen size or from the given numbers.
 */
using SeltaVel.Core.Help;
using UnityEngine;

namespace SeltaVel.PlayerProfiles
{
    public class ScreenInfo
    {
        public int HashCode;
        public int Width;
        public int Height;
        public int FontSize;

        public ScreenInfo(int hashCode, int fontSize)
        {
            Width = (int) Rounding.RIncrement(Screen.width, 100);
            Height = (int) Rounding.RIncrement(Screen.height, 100);
            FontSize = fontSize;
            HashCode = hashCode;
        }

        public ScreenInfo(int hashCode, int width, int height, int fontSize)
        {
            Width = (int) Rounding.RIncrement(width, 100);
            Height = (int) Rounding.RIncrement(height, 100);
            FontSize = fontSize;
            HashCode = hashCode;
        }

        public ScreenInfo()
        {
        }

        public override bool Equals(object obj)
        {
            var i = obj as ScreenInfo;
            return i != null && (HashCode == i.HashCode && Width == i.Width && Height == i.Height && FontSize == i.FontSize);
        }

        /// <summary>
        /// Combines the four fields by multiply-and-add, wrapping on overflow in C#'s default
        /// unchecked arithmetic. Equal ScreenInfos give equal results, and MUiSizing keys its
        /// stored window rectangles by this value.
        /// </summary>
        public override int GetHashCode()
        {
            int i = 1409866010;
            i = i * -1521134295 + HashCode.GetHashCode();
            i = i * -1521134295 + Width.GetHashCode();
            i = i * -1521134295 + Height.GetHashCode();
            i = i * -1521134295 + FontSize.GetHashCode();
            return i;
        }
    }
}
