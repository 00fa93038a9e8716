using UnityEngine;

namespace SeltaVel.Core.Widgets
{
    /// <summary>
    /// A ticker on real time, unaffected by the game's time scale. The first check passes, so the
    /// work it paces runs at once and then at most once a period.
    /// </summary>
    public class Ticker_RealTime : ITicker
    {
        private readonly float _period;
        private float _lastTick = float.NegativeInfinity;

        public Ticker_RealTime(float seconds)
        {
            _period = seconds;
        }

        public bool CheckAndReset()
        {
            var now = Time.realtimeSinceStartup;
            if (now - _lastTick < _period)
                return false;

            _lastTick = now;
            return true;
        }
    }
}
