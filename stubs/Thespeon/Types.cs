// Stand-in for the speech-synthesis package: input, asset, config and enum types. Not the package; only what the game's scripts use.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Unity.InferenceEngine;

namespace Lingotion.Thespeon.Core
{
    // Spellings of one emotion share one value (declared in this order, ToString shows "Neutral").
    public enum Emotion
    {
        /// <summary>
        /// Declares the emotion, module and verbosity enums, the config object and the input data
        /// the scripts build. ThespeonInput keeps segments, character, module, default emotion and
        /// optional speed and loudness curves, and ToString lists them. Its language and dialect
        /// arguments are not stored, and null segment text becomes empty.
        /// </summary>
        None = 0,
        neutral = 1, Neutral_0 = neutral, NEUTRAL = neutral, Neutral = neutral,
        SORROW, DELIGHT, RELIEF, CONTENTMENT, PRIDE, ENVY, DISAPPOINTMENT, EMBARRASSMENT, FEAR, ANXIETY,
        SAD, BOREDOM, FRUSTRATION, HAPPY, SURPRISE, EXCITE, AMUSE, AFFECT, GUILT, SHAME, HUNGER, ANGERY,
        DISGUST, CONTEMPT, GRATITUDE, BEWILDERED, DISTRESS, CONFUSION, DISBELIEVE, CONTEMPLATION, REMORSE,
        SURPRISE_ADMIRATION, Suggestion, distrust, sarcask, shouting, UNKNOWN
    }

    // None: not specified (the module the character was preloaded with).
    public enum ModuleType { None = 0, M, L, XL }

    public enum VerbosityLevel { None = 0, Error, Warning, Info, Detailed, Debug }
}

namespace Lingotion.Thespeon.Engine
{
    using Lingotion.Thespeon.Core;

    public class InferenceConfigOverride
    {
        public BackendType PreferredBackendType { get; set; }
        public double TargetBudgetTime { get; set; }
        public double TargetFrameTime { get; set; }
        public float BufferSeconds { get; set; }
        public bool UseAdaptiveScheduling { get; set; }
        public float OvershootMargin { get; set; }
        public int MaxSkipLayers { get; set; }
        public VerbosityLevel Verbosity { get; set; }
    }
}

namespace Lingotion.Thespeon.Inputs
{
    using Lingotion.Thespeon.Core;

    public class ThespeonCharacterAsset : ScriptableObject
    {
        public string characterName;
        public ModuleType moduleType;
    }

    public class ThespeonInputSegment
    {
        public string Text { get; }
        public Emotion Emotion { get; }
        public bool IsCustomPhonemized { get; }

        // Language and dialect are accepted as the scripts pass them (always null) and not used.
        public ThespeonInputSegment(string text, string language, string dialect, Emotion emotion, bool isCustomPhonemized)
        {
            Text = text ?? "";
            Emotion = emotion;
            IsCustomPhonemized = isCustomPhonemized;
        }

        public ThespeonInputSegment(string text, string language, Emotion emotion) : this(text, language, null, emotion, false) { }
    }

    public class ThespeonInput
    {
        public List<ThespeonInputSegment> Segments { get; }
        public string CharacterName { get; }
        public ModuleType ModuleType { get; set; }
        public Emotion DefaultEmotion { get; set; }
        public AnimationCurve Speed { get; set; }
        public AnimationCurve Loudness { get; set; }

        public ThespeonInput(List<ThespeonInputSegment> segments, string characterName, ModuleType moduleType = ModuleType.None,
            Emotion defaultEmotion = Emotion.Neutral, AnimationCurve speed = null, AnimationCurve loudness = null,
            string language = null, string dialect = null)
        {
            Segments = segments ?? new List<ThespeonInputSegment>();
            CharacterName = characterName;
            ModuleType = moduleType;
            DefaultEmotion = defaultEmotion;
            Speed = speed;
            Loudness = loudness;
        }

        public override string ToString() =>
            $"{CharacterName} ({ModuleType}, {DefaultEmotion}): " + string.Join(" | ",
                Segments.Select(s => $"\"{s.Text}\" [{s.Emotion}{(s.IsCustomPhonemized ? ", phonemes" : "")}]"))
                + $"; speed {Keys(Speed)}; loudness {Keys(Loudness)}";

        static string Keys(AnimationCurve c) => c == null ? "-" : string.Join(" ", c.keys.Select(k => $"({k.time:0.###}, {k.value:0.###})"));
    }
}
