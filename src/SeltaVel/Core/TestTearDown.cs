using System;
using System.Collections.Generic;
using System.Linq;

namespace SeltaVel.Core
{
    /// <summary>
    /// Order in which registered teardowns run: everything of the first phase before the second.
    /// </summary>
    public enum TeardownPhase
    {
        TriggerAfterMainRun,
        WindingDown
    }

    /// <summary>
    /// Singletons register how to drop themselves, so that a test can start again from nothing.
    /// </summary>
    public static class TestTearDown
    {
        private static readonly List<KeyValuePair<TeardownPhase, Action>> Registered =
            new List<KeyValuePair<TeardownPhase, Action>>();

        public static void RegisterForSingletonTeardown(TeardownPhase phase, Action teardown)
        {
            lock (Registered)
                Registered.Add(new KeyValuePair<TeardownPhase, Action>(phase, teardown));
        }

        /// <summary>
        /// Runs every registered teardown once, phase by phase in the order registered, and
        /// forgets them; singletons created afterwards register again.
        /// </summary>
        public static void TearDownAll()
        {
            List<KeyValuePair<TeardownPhase, Action>> toRun;
            lock (Registered)
            {
                toRun = Registered.OrderBy(t => t.Key).ToList();
                Registered.Clear();
            }

            foreach (var teardown in toRun)
                teardown.Value();
        }
    }
}
