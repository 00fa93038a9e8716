/*
 * Wraps Unity's Input key queries so queued injectors can add simulated presses or suppress real
 * input for a KeyCode. GetKeyDown, GetKeyUp and GetKey each run TryKeyInjectors for their event
 * type. On true, the injected hit is ORed with the real Input call. On false, only the injected
 * hit counts. Injectors run in order, Done ones are dropped, and a scene change clears the list.
 */
using SeltaVel.Core.Logger;
using SeltaVel.Core.Timing;
using System.Collections.Generic;
using UnityEngine;

namespace SeltaVel.PlayerProfiles._Modules._KeyMapping
{
    public interface IKeyInjector
    {
        InjectorState RunInjection(KeyCode key, KeyInputEventType pressType, out bool pressed);
    }

    public static class InputWrapper
    {
        static InputWrapper()
        {
            // A static constructor, so the hook is registered when InputWrapper is first used.
            GameEvents.SceneChange.RegWithEvent(Reset, true);
        }

        private static readonly List<IKeyInjector> _keyInjectors = new List<IKeyInjector>();

        private static void Reset()
        {
            _keyInjectors.Clear();
        }

        public static bool GetKeyDown(KeyCode key)
        {
            // True lets real input also count; false means an injector disallowed commands, so
            // only injected presses are returned.
            if(TryKeyInjectors(key, KeyInputEventType.Down, out var pressed))
            {
                return pressed || Input.GetKeyDown(key);
            }
            else
            {
                // For example, a StillWorkingDisallowCommands injector with no earlier hit makes
                // this false even while the key is physically pressed.
                return pressed;
            }
        }

        public static bool GetKeyUp(KeyCode key)
        {
            if (TryKeyInjectors(key, KeyInputEventType.Up, out var pressed))
            {
                return pressed || Input.GetKeyUp(key);
            }
            else
            {
                return pressed;
            }
        }

        public static bool GetKey(KeyCode key)
        {
            if (TryKeyInjectors(key, KeyInputEventType.Held, out var pressed))
            {
                return pressed || Input.GetKey(key);
            }
            else
            {
                return pressed;
            }
        }

        /// <summary>
        /// Returns whether real input should be consulted, and reports through hasTriggered whether
        /// any injector hit. Unlike KeyDefInjector.IsInjected, hits seen before a disallowing
        /// injector are kept.
        /// </summary>
        public static bool TryKeyInjectors(KeyCode key, KeyInputEventType pressType, out bool hasTriggered)
        {
            hasTriggered = false;

            // With no injectors queued, real input is allowed and no hit is injected.
            if (_keyInjectors.Count == 0)
                return true;

            for (int inputs = _keyInjectors.Count, i = 0; i < inputs; i++)
            {
                var injector = _keyInjectors[i];



                var state = injector.RunInjection(key, pressType, out bool triggered);

                hasTriggered |= triggered;


                // Same removal pattern as KeyDefInjector: i and the bound step back, so the
                // element shifted into slot i still runs.
                if(state == InjectorState.Done)
                {
                    _keyInjectors.RemoveAt(i);
                    inputs--;
                    i--;
                }
                else if(state == InjectorState.StillWorkingDisallowCommands)
                    return false;
            }

            return true;
        }

        public static void AddInjector(IKeyInjector injector)
        {
            _keyInjectors.Add(injector);
        }
    }
    public abstract class KeyInjectorAbstract : IKeyInjector
    {
        public abstract InjectorState RunInjection(KeyCode key, KeyInputEventType pressType, out bool pressed);
    }

    public class KeyInjectorProvideAHitOnThisKey : KeyInjectorAbstract
    {
        private readonly KeyCode _key;
        private readonly KeyInputEventType _pressType;

        public KeyInjectorProvideAHitOnThisKey(KeyCode key, KeyInputEventType pressType)
        {
            _key = key;
            _pressType = pressType;
        }

        public override InjectorState RunInjection(KeyCode key, KeyInputEventType pressType, out bool pressed)
        {
            // Fires once for the exact key and event type, then reports Done so InputWrapper
            // removes it; any other query leaves it queued.
            if(key == _key && pressType == _pressType)
            {
                pressed = true;
                return InjectorState.Done;
            }
            else
            {
                pressed = false;
                return InjectorState.StillWorking;
            }
        }
    }

}
