// Stand-in for the game's interface sound player (the audio device): it plays nothing and logs
// which sound would have played.
using System;

namespace SeltaVel.Core.UiSounds
{
    public class GUISoundManager
    {
        private static readonly GUISoundManager Singleton = new GUISoundManager();

        public static GUISoundManager GetSingleton() => Singleton;

        public void PlayBeep() => Play("beep");

        public void PlayFailure() => Play("failure");

        public void PlaySuccess() => Play("success");

        private static void Play(string sound) => Console.WriteLine($"[sound] {sound}");
    }
}
