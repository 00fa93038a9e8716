/*
 * Queue of injectors that can simulate input at the KeyDef level. IsInjected polls each queued
 * injector in order for a KeyDef and event type. An injector reports whether it fired and returns
 * a state: Done removes it, and StillWorkingDisallowCommands stops the scan with false. A scene
 * change clears the whole queue.
 */
using SeltaVel.Core.Logger;
using SeltaVel.Core.Timing;
using System.Collections.Generic;
using UnityEngine;

namespace SeltaVel.PlayerProfiles._Modules._KeyMapping
{
    public interface IKeyDefInjector
    {
        InjectorState RunInjection(KeyDef keyDef, KeyInputEventType eventType, out bool hasTriggered);
    }

    public static class KeyDefInjector
    {
        static KeyDefInjector()
        {
            // A static constructor, so the scene-change hook is registered when the class is first
            // used.
            GameEvents.SceneChange.RegWithEvent(Reset, false);
        }

        private static readonly List<IKeyDefInjector> _keyInjectors = new List<IKeyDefInjector>();

        private static void Reset()
        {
            _keyInjectors.Clear();
        }

        public static bool IsInjected(KeyDef keyDef, KeyInputEventType eventType)
        {
            if (_keyInjectors.Count == 0)
                return false;

            var result = false;

            for (int inputs = _keyInjectors.Count, i = 0; i < inputs; i++)
            {
                var injector = _keyInjectors[i];



                // Each injector's out flag is ORed into result, so one firing injector is enough
                // for true unless a later one disallows commands.
                var state = injector.RunInjection(keyDef, eventType, out bool triggered);

                result |= triggered;


                // Removing at i and stepping both i and the bound back keeps the next injector
                // from being skipped: with three injectors, if index 0 is Done, the old index 1
                // moves to 0, i returns to 0 and the bound drops to 2.
                // StillWorkingDisallowCommands returns false at once, discarding earlier hits and
                // leaving later injectors unrun.
                if (state == InjectorState.Done)
                {
                    _keyInjectors.RemoveAt(i);
                    inputs--;
                    i--;
                }
                else if (state == InjectorState.StillWorkingDisallowCommands)
                    return false;
            }

            return result;
        }

        public static void Inject(IKeyDefInjector newInjector)
        {
            _keyInjectors.Add(newInjector);
        }
    }
    public abstract class KeyDefInjectorAbstract : IKeyDefInjector
    {
        public abstract InjectorState RunInjection(KeyDef keyDef, KeyInputEventType eventType, out bool hasTriggered);
    }

    public class KeyDefInjectorProvideAHitOnThisKey : KeyDefInjectorAbstract
    {
        private readonly KeyDef _key;
        private readonly KeyInputEventType _pressType;

        public KeyDefInjectorProvideAHitOnThisKey(KeyDef key, KeyInputEventType pressType)
        {
            _key = key;
            _pressType = pressType;
        }

        public override InjectorState RunInjection(KeyDef keyDef, KeyInputEventType eventType, out bool hasTriggered)
        {
            // Matches by reference, so only the same KeyDef object fires, not an equal one. On a
            // match it reports one hit and retires itself; otherwise it stays queued without
            // triggering.
            if (ReferenceEquals(keyDef, _key) && eventType == _pressType)
            {
                hasTriggered = true;
                return InjectorState.Done;
            }

            hasTriggered = false;
            return InjectorState.StillWorking;
        }
    }

}
