using System;

namespace SeltaVel.Core.Logger
{
    public enum LogOptions
    {
        None
    }

    /// <summary>
    /// The game's log, written to the console one line per entry.
    /// </summary>
    public static class AdvLogger
    {
        public static void LogEvent(string message) => Write("EVENT", message);

        public static void LogInfo(string message, LogOptions options) => Write("INFO", message);

        public static void LogException(string message, Exception e) =>
            Write("EXCEPTION", $"{message} {e.GetType().Name}: {e.Message}");

        private static void Write(string level, string message) => Console.WriteLine($"[{level}] {message}");
    }
}
