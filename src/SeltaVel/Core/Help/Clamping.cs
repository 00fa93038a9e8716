/*
 * Limits a value to the range 0 to 1 with Unity's Mathf.Clamp; for example, 1.5 gives 1 and -0.2
 * gives 0.
 */
using UnityEngine;

namespace SeltaVel.Core.Help
{
    public static class Clamping
    {
        public static float Clamp01(float value) => Mathf.Clamp(value, 0f, 1f);
    }
}
