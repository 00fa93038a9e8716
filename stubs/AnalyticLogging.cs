// Stand-in for the game's analytics service: events are written to the local log (the console)
// instead of being sent anywhere.
using System;
using System.Linq;

namespace SeltaVel.Core.AnalyticLogging
{
    public enum EventName
    {
        CampaignTime
    }

    public static class A
    {
        /// <summary>
        /// data is read as name, value pairs.
        /// </summary>
        public static void LogCustomEventWithData(EventName eventName, params object[] data)
        {
            var pairs = Enumerable.Range(0, data.Length / 2).Select(i => $"{data[2 * i]}={data[2 * i + 1]}");
            Console.WriteLine($"[analytics] {eventName} {string.Join(" ", pairs)}");
        }
    }
}
