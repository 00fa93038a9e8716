// Stand-in for the Unity engine's clock: real seconds since the program started.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        private static readonly Stopwatch SinceStart = Stopwatch.StartNew();

        public static float time => realtimeSinceStartup;

        public static float realtimeSinceStartup => (float)SinceStart.Elapsed.TotalSeconds;

        public static float timeScale { get; set; } = 1f;

        public static float maximumDeltaTime { get; set; } = 1f / 3f;
    }
}
