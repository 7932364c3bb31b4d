// Stand-in for the speech-synthesis package: the synthesis component. Not the package; a plain tone renderer for what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Lingotion.Thespeon.Core;
using Lingotion.Thespeon.Inputs;

namespace Lingotion.Thespeon.Engine
{
    /// <summary>
    /// Synthesize renders the whole input into one sample buffer at once: each character becomes a
    /// tone or a pause, its length set by the speed curve and its level by the loudness curve, both
    /// read at the character's place in the text. Update then sends that buffer in slices, with
    /// OnSynthesisComplete after the last one. TryPreloadCharacter only records the name and
    /// module.
    /// </summary>
    public class ThespeonComponent : MonoBehaviour
    {
        const int SampleRate = 44100;
        const float SecondsPerChar = 0.06f;

        public event Action<string, float[]> OnAudioReceived;
        public event Action<string> OnSynthesisComplete;

        readonly Dictionary<string, ModuleType> m_Preloaded = new Dictionary<string, ModuleType>();
        string m_Session;
        float[] m_Samples;
        int m_Sent;

        public bool TryPreloadCharacter(string characterName, ModuleType moduleType, InferenceConfigOverride config = null, bool warmup = false)
        {
            if (string.IsNullOrEmpty(characterName)) return false;
            m_Preloaded[characterName] = moduleType;
            Debug.Log($"[speech] preloaded {characterName} ({moduleType}){(warmup ? " with warmup" : "")}");
            return true;
        }

        // Renders the input now; the samples go out in packets from Update. Replaces any pending synthesis.
        public void Synthesize(ThespeonInput input, string sessionId, InferenceConfigOverride config = null)
        {
            var samples = new List<float>();
            int total = input.Segments.Sum(s => s.Text.Length), start = 0;
            foreach (ThespeonInputSegment segment in input.Segments)
            {
                float t = total > 1 ? (float)start / (total - 1) : 0f;
                float speed = input.Speed == null ? 1f : input.Speed.Evaluate(t);
                if (!(speed > 0f)) speed = 1f;
                float amplitude = 0.3f * (input.Loudness == null ? 1f : input.Loudness.Evaluate(t));
                int perChar = (int)Math.Round(SampleRate * SecondsPerChar / speed);
                foreach (char c in segment.Text) AddChar(samples, c, perChar, amplitude);
                start += segment.Text.Length;
            }
            m_Session = sessionId;
            m_Samples = samples.ToArray();
            m_Sent = 0;
            if (!string.IsNullOrEmpty(input.CharacterName) && !m_Preloaded.ContainsKey(input.CharacterName))
            {
                m_Preloaded[input.CharacterName] = input.ModuleType;
                Debug.Log($"[speech] loading {input.CharacterName} ({input.ModuleType}): it was not preloaded");
            }
            string text = string.Join(" ", input.Segments.Select(s => s.Text.Trim()).Where(s => s.Length > 0));
            if (config != null) Debug.Log($"synthesis on {config.PreferredBackendType}");
            Debug.Log($"[speech] {input.CharacterName}: {text}");
        }

        // A letter or digit is a tone of three harmonics whose pitch depends on the character; anything else is a pause.
        static void AddChar(List<float> samples, char c, int n, float amplitude)
        {
            bool voiced = char.IsLetterOrDigit(c);
            double f0 = 110 + (char.ToLowerInvariant(c) % 26) * 14;
            for (int i = 0; i < n; i++)
            {
                if (!voiced) { samples.Add(0f); continue; }
                double x = 2 * Math.PI * f0 * i / SampleRate;
                double wave = (Math.Sin(x) + 0.5 * Math.Sin(2 * x) + 0.25 * Math.Sin(3 * x)) / 1.75;
                samples.Add((float)(amplitude * Math.Sin(Math.PI * i / n) * wave));
            }
        }

        // Sends twice real time per frame, so the audio arrives faster than it plays.
        void Update()
        {
            if (m_Samples == null) return;
            int n = Math.Min(m_Samples.Length - m_Sent, (int)(SampleRate * Time.deltaTime * 2));
            var packet = new float[n];
            Array.Copy(m_Samples, m_Sent, packet, 0, n);
            m_Sent += n;
            string session = m_Session;
            bool done = m_Sent >= m_Samples.Length;
            if (done) m_Samples = null;
            OnAudioReceived?.Invoke(session, packet);
            if (done) OnSynthesisComplete?.Invoke(session);
        }
    }
}
