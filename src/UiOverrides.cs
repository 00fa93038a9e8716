/*
 * Holds UI size overrides with their defaults: font size, HUD key dimensions, and margin and
 * padding given as left, right, top, bottom.
 */
using UnityEngine;

namespace SeltaVel.PlayerProfiles
{
    public class UiOverrides
    {
        public int FontSize = 20;
        public float HudKeyDimension = 40;
        public float HudKeyButtonDimension = 80;
        public PaddingClass CommonMargin = new PaddingClass(10, 10, 3, 3);
        public PaddingClass CommonPadding = new PaddingClass(5, 5, 2, 2);
    }

    public class PaddingClass
    {
        /// <summary>
        /// The values of 10 apply only through the parameterless constructor; the four-argument
        /// constructor overwrites every side.
        /// </summary>
        public int left = 10;
        public int right = 10;
        public int top = 10;
        public int bottom = 10;

        public PaddingClass(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        public PaddingClass()
        {
        }

        /// <summary>
        /// Passes the sides in left, right, top, bottom order, matching both this class's
        /// constructor and Unity's RectOffset.
        /// </summary>
        public RectOffset ToRectOffset()
        {
            return new RectOffset(left, right, top, bottom);
        }
    }
}
