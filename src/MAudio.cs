/*
 * Audio settings module filed under Options with the file name profile.sound. Each public property
 * is a pass-through to the matching InternalData field, which it reaches through the Internal
 * member it inherits from ProfileModule.
 */
using Newtonsoft.Json;

namespace SeltaVel.PlayerProfiles
{
    public class MAudio : ProfileModule<MAudio.InternalData>
    {
        public override ModuleType ModuleType => ModuleType.Options;

        protected override string FilenameAndExtension => "profile.sound";


        public float MusicVolume
        {
            get => Internal.MusicVolume;
            set => Internal.MusicVolume = value;
        }

        public float SoundVolume
        {
            get => Internal.SoundVolume;
            set => Internal.SoundVolume = value;
        }

        public bool EnableSpeedOfSoundDelays
        {
            get => Internal.EnableSpeedOfSoundDelays;
            set => Internal.EnableSpeedOfSoundDelays = value;
        }

        public float RepetativeNoiseReduction
        {
            get => Internal.RepetativeNoiseReduction;
            set => Internal.RepetativeNoiseReduction = value;
        }

        public string SongHashTags
        {
            get => Internal.SongHashTags;
            set => Internal.SongHashTags = value;
        }

        /// <summary>
        /// Plain data holder whose initializers set the defaults for a new instance: music and
        /// sound volume at 1, speed-of-sound delays off, noise reduction at 0.5, and an empty
        /// hashtag string.
        /// </summary>
        public class InternalData
        {
            public float MusicVolume = 1;
            public float SoundVolume = 1;
            public bool EnableSpeedOfSoundDelays = false;

            public float RepetativeNoiseReduction = 0.5f;

            public string SongHashTags = "";
        }
    }
}
