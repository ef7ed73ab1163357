// Part of a stand-in of the Unity engine for running the game's scripts headless: audio. Nothing is
// decoded or heard. Sources, clips and filters hold the values set on them; a source plays for
// its clip's length (a placeholder clip has length 0, so it ends at once) or, looping, until
// stopped. AudioSettings.dspTime follows the frame clock.
using System;

namespace UnityEngine
{
    public enum AudioRolloffMode
    {
        Logarithmic = 0,
        Linear = 1,
        Custom = 2,
    }

    public enum AudioReverbPreset
    {
        Off = 0,
        Generic = 1,
        PaddedCell = 2,
        Room = 3,
        Bathroom = 4,
        Livingroom = 5,
        Stoneroom = 6,
        Auditorium = 7,
        Concerthall = 8,
        Cave = 9,
        Arena = 10,
        Hangar = 11,
        CarpetedHallway = 12,
        Hallway = 13,
        StoneCorridor = 14,
        Alley = 15,
        Forest = 16,
        City = 17,
        Mountains = 18,
        Quarry = 19,
        Plain = 20,
        ParkingLot = 21,
        SewerPipe = 22,
        Underwater = 23,
        Drugged = 24,
        Dizzy = 25,
        Psychotic = 26,
        User = 27,
    }

    public static class AudioSettings
    {
        /// <summary>Seconds of the frame clock (unscaled), as a double.</summary>
        public static double dspTime { get { return Time.realtimeSinceStartup; } }
    }

    /// <summary>A placeholder clip: a name, no samples.</summary>
    public sealed class AudioClip : Object
    {
        /// <summary>
        /// Always 0 in this stub, unlike Unity, where it is the clip's duration in seconds, so a
        /// source that is not looping reports isPlaying false right after Play.
        /// </summary>
        public float length { get { return 0f; } }

        /// <summary>
        /// A fixed 44100 here, whatever the clip, where Unity gives the clip's own sample rate.
        /// </summary>
        public int frequency { get { return 44100; } }
    }

    public sealed class AudioSource : Behaviour
    {
        private bool playing;
        private double startTime;

        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1f;

        public float pitch { get; set; } = 1f;

        public bool mute { get; set; }

        public bool loop { get; set; }

        public float panStereo { get; set; }

        public int priority { get; set; } = 128;

        public float spatialBlend { get; set; }

        public bool ignoreListenerVolume { get; set; }

        public AudioRolloffMode rolloffMode { get; set; }

        public float minDistance { get; set; } = 1f;

        public float maxDistance { get; set; } = 500f;

        public float dopplerLevel { get; set; } = 1f;

        public bool bypassEffects { get; set; }

        /// <summary>
        /// This only holds what is set, and Stop resets it to 0; unlike in Unity, playback never
        /// advances it.
        /// </summary>
        public int timeSamples { get; set; }

        public bool isPlaying
        {
            get { return playing && (loop || AudioSettings.dspTime - startTime < (clip == null ? 0f : clip.length)); }
        }

        public void Play()
        {
            playing = true;
            startTime = AudioSettings.dspTime;
        }

        public void Pause() { playing = false; }

        public void Stop()
        {
            playing = false;
            timeSamples = 0;
        }

        /// <summary>Silence.</summary>
        public void GetOutputData(float[] samples, int channel) { Array.Clear(samples, 0, samples.Length); }
    }

    public sealed class AudioReverbFilter : Behaviour
    {
        public AudioReverbPreset reverbPreset { get; set; } = AudioReverbPreset.User;
        public float dryLevel { get; set; }
        public float room { get; set; }
        public float roomHF { get; set; }
        public float roomLF { get; set; }
        public float roomRolloff { get; set; }
        public float decayTime { get; set; } = 1f;
        public float decayHFRatio { get; set; } = 0.5f;
        public float reflectionsLevel { get; set; }
        public float reflectionsDelay { get; set; }
        public float reverbLevel { get; set; }
        public float reverbDelay { get; set; }
        public float hfReference { get; set; } = 5000f;
        public float lfReference { get; set; } = 250f;
        public float diffusion { get; set; } = 100f;
        public float density { get; set; } = 100f;
    }

    public sealed class AudioChorusFilter : Behaviour
    {
        public float dryMix { get; set; } = 0.5f;
        public float wetMix1 { get; set; } = 0.5f;
        public float wetMix2 { get; set; } = 0.5f;
        public float wetMix3 { get; set; } = 0.5f;
        public float delay { get; set; } = 40f;
        public float rate { get; set; } = 0.8f;
        public float depth { get; set; } = 0.03f;
    }

    public sealed class AudioEchoFilter : Behaviour
    {
        public float delay { get; set; } = 500f;
        public float decayRatio { get; set; } = 0.5f;
        public float dryMix { get; set; } = 1f;
        public float wetMix { get; set; } = 1f;
    }

    public sealed class AudioDistortionFilter : Behaviour
    {
        public float distortionLevel { get; set; } = 0.5f;
    }

    public sealed class AudioLowPassFilter : Behaviour
    {
        public float cutoffFrequency { get; set; } = 5000f;
        public float lowpassResonanceQ { get; set; } = 1f;
    }

    public sealed class AudioHighPassFilter : Behaviour
    {
        public float cutoffFrequency { get; set; } = 5000f;
        public float highpassResonanceQ { get; set; } = 1f;
    }
}
