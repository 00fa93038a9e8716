namespace SeltaVel.Core.Help
{
    public static class Clamping
    {
        public static float Clamp01(float value) => value < 0f ? 0f : value > 1f ? 1f : value;
    }
}
