using System;
using System.Collections.Generic;

namespace SeltaVel.Core.Timing
{
    /// <summary>
    /// One game event: a list of listeners, called in the order they registered.
    /// </summary>
    public class GameEvent
    {
        private readonly List<Action> _listeners = new List<Action>();

        public void RegWithEvent(Action listener, bool callNowToo)
        {
            lock (_listeners)
                _listeners.Add(listener);
            if (callNowToo)
                listener();
        }

        public void UnregWithEvent(Action listener)
        {
            lock (_listeners)
                _listeners.Remove(listener);
        }

        /// <summary>
        /// Calls a copy of the list, so a listener may register or unregister while it runs.
        /// </summary>
        public void Raise()
        {
            Action[] listeners;
            lock (_listeners)
                listeners = _listeners.ToArray();
            foreach (var listener in listeners)
                listener();
        }
    }

    /// <summary>
    /// The game's shared events. The instance methods raise the events that a change of profile or
    /// of graphics settings brings about.
    /// </summary>
    public class GameEvents
    {
        public static readonly GameEvent SceneChange = new GameEvent();
        public static readonly GameEvent LateUpdate = new GameEvent();
        public static readonly GameEvent UniverseChange = new GameEvent();
        public static readonly GameEvent ProfileChange = new GameEvent();
        public static readonly GameEvent InstanceChange = new GameEvent();
        public static readonly GameEvent RebuildMaterials = new GameEvent();
        public static readonly GameEvent ShadowsSettingRedefined = new GameEvent();

        public void __ProfileChange() => ProfileChange.Raise();

        public void __RebuildMaterials() => RebuildMaterials.Raise();

        public void __ShadowsSettingRedefined() => ShadowsSettingRedefined.Raise();
    }
}
