/*
 * Plays synthesized speech for the one speaker whose tag matches incoming messages, and holds two
 * small emotion data structs. When a SpeakLinesMessage arrives, SpeakLines builds a ThespeonInput
 * with step-shaped speed and loudness curves and starts synthesis. Audio packets are appended to a
 * shared float list under its lock. A looping streaming AudioClip's read callback drains that list
 * and pads with silence. Update ends the line once audio has arrived and the list is empty, calls
 * the request's callback and broadcasts the speaking state. Kills only set flags; Update clears
 * the buffer on the main thread.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UIElements;
using Lingotion.Thespeon.Engine;
using Lingotion.Thespeon.Core;
using Lingotion.Thespeon.Inputs;
using System.Collections.Generic;
using System;

namespace ProjectLingo {
    [RequireComponent(typeof(ThespeonComponent))]
    [RequireComponent(typeof(AudioSource))]
    [RequireComponent(typeof(DialogueComponent))]

    public class Speaker : MonoBehaviour, IDialogueProvider {
        /// <summary>
        /// The initializer gives each new instance its own GUID string unless a value is assigned.
        /// Messages whose speakerTag differs are ignored.
        /// </summary>
        public string SpeakerTag = System.Guid.NewGuid().ToString();
        public string SpeakingcharacterName = "";
        public string QualityLevelTag = "";

        public delegate void OnAudioSourceStateChanged();
        public OnAudioSourceStateChanged AudioSourceStateChanged;

        [SerializeField]
        DialogueComponent m_DialogueComponent;

        ThespeonComponent m_ThespeonEngine;
        AudioSource m_AudioSource;
        List<float> m_AudioData;
        AudioClip m_AudioClip;
        ThespeonInput m_Input;
        bool m_AudioPlaying = false;
        bool m_RecievedAudio = false;
        public SpeakLinesMessage.SpeakLinesCallback AudioFinishedCallback;
        /// <summary>
        /// Awake uses these settings only when Benchmarking is not initialized.
        /// </summary>
        private InferenceConfigOverride defaultConfigOverride = new InferenceConfigOverride {
            PreferredBackendType = Unity.InferenceEngine.BackendType.CPU,
            TargetBudgetTime = 0.015,
            TargetFrameTime = 0.03333333333,
            BufferSeconds = 0.3f,
            UseAdaptiveScheduling = true,
            OvershootMargin = 1.5f,
            MaxSkipLayers = 25,
            Verbosity = VerbosityLevel.Debug
        };
        
        /// <summary>
        /// This is the override passed to the engine. Awake replaces it, the Insert key toggles its
        /// backend, and SpeakLines reassigns it from Benchmarking before each synthesis.
        /// </summary>
        InferenceConfigOverride configOverride = new InferenceConfigOverride {
            PreferredBackendType = Unity.InferenceEngine.BackendType.CPU,
            TargetBudgetTime = 0.015,
            TargetFrameTime = 0.03333333333,
            BufferSeconds = 0.3f,
            UseAdaptiveScheduling = true,
            OvershootMargin = 1.5f,
            MaxSkipLayers = 25,
            Verbosity = VerbosityLevel.Debug
        };
        /// <summary>
        /// The warmup path passes no override and true as the last argument. The normal path passes
        /// configOverride and false. It returns whatever TryPreloadCharacter reports.
        /// </summary>
        public bool Preload(bool _warmup = false) {
            //Warmup audio script preloads all actors in it but does not perform warmup inference
            bool success = false;
            // Preload can be called before Start has fetched the engine, so it fetches it lazily.
            if (m_ThespeonEngine == null) {
                m_ThespeonEngine = GetComponent<ThespeonComponent>();
            }
            var charAsset = ActorMappingSettings.GetCharacterAsset(SpeakerTag);

            if (_warmup) {
                success = m_ThespeonEngine.TryPreloadCharacter(charAsset.characterName, charAsset.moduleType, null, true);
            } else {
                success = m_ThespeonEngine.TryPreloadCharacter(charAsset.characterName, charAsset.moduleType, configOverride, false);
            }

            Debug.Log(Time.realtimeSinceStartup.ToString() + " Preload success = " +  success.ToString() + ", actor: "+charAsset.characterName+ ", ModuleType: " + charAsset.moduleType.ToString() + ", Warmup: "+ _warmup.ToString());
            return success;
        }
        /// <summary>
        /// Awake runs before Start and any Preload call from other Start methods, so configOverride
        /// is chosen before it is used.
        /// </summary>
        void Awake()
        {
            configOverride = Benchmarking.Initialized() ? Benchmarking.GetThespeonSettings(): defaultConfigOverride;
        }

        void Start() {
            if (m_ThespeonEngine == null) {
                m_ThespeonEngine = GetComponent<ThespeonComponent>();
            }

            m_ThespeonEngine.OnAudioReceived += OnAudioPacketReceive;
            m_ThespeonEngine.OnSynthesisComplete += OnSynthesisComplete;
            m_AudioData = new List<float>();
            // This is a streaming mono clip of 1024 samples at 44100 Hz whose samples come from
            // OnAudioRead pulling from m_AudioData.
            m_AudioClip = AudioClip.Create("ThespeonClip", 1024, 1, 44100, true, OnAudioRead);
            m_AudioSource = GetComponent<AudioSource>();
            m_AudioSource.clip = m_AudioClip;
            m_AudioSource.loop = true;  // since the audioclip is set to have no actual data and will just keep generating zeroes until data is added from our ondataread callback.
            // Playback starts at once and outputs silence until packets fill the buffer.
            m_AudioSource.Play();
            m_DialogueComponent = GetComponent<DialogueComponent>();

            // These listeners are removed in OnDestroy, so a destroyed speaker is not called by
            // later broadcasts.
            GameMessageManager.AddListener<SpeakLinesMessage>(SpeakLines);
            GameMessageManager.AddListener<KillAudioForSpeakerMessage>(KillAudioHandler);
        }

        private void OnDestroy()
        {
            GameMessageManager.removeListener<SpeakLinesMessage>(SpeakLines);
            GameMessageManager.removeListener<KillAudioForSpeakerMessage>(KillAudioHandler);
        }

        bool m_localPause = false;
        bool KillCurrentAudio = false;
        // Set by a kill and cleared by the next request, so packets that the killed synthesis
        // still sends are dropped.
        bool m_SynthesisKilled = false;
        void Update() {
            // Insert swaps only between CPU and GPUCompute; any other backend is left unchanged.
            if (Keyboard.current != null && Keyboard.current.insertKey.wasPressedThisFrame) {
                if (configOverride.PreferredBackendType == Unity.InferenceEngine.BackendType.GPUCompute) {
                    configOverride.PreferredBackendType = Unity.InferenceEngine.BackendType.CPU;
                } else if (configOverride.PreferredBackendType == Unity.InferenceEngine.BackendType.CPU) {
                    configOverride.PreferredBackendType = Unity.InferenceEngine.BackendType.GPUCompute;
                }
            }

            // Clearing happens here on the main thread. Because m_AudioPlaying becomes false, the
            // finish branch below does not run, so a killed line gets no callback and no
            // speaking-changed broadcast.
            if (KillCurrentAudio) {
                    lock (m_AudioData) {
                        m_AudioData.Clear();
                    }

                    KillCurrentAudio = false;
                    m_AudioPlaying = false;
                    m_RecievedAudio = false;
            }

            // m_RecievedAudio stops the empty buffer before the first packet from counting as the
            // end. Right after SpeakLines the list is empty, and without that flag the next frame
            // would end the line.
            if (m_AudioPlaying && m_RecievedAudio) {
                if (m_AudioData.Count == 0) {
                    m_AudioPlaying = false;
                    m_RecievedAudio = false;
                    // The callback receives this speaker's tag.
                    if (AudioFinishedCallback != null && AudioFinishedCallback.GetInvocationList().Length != 0) {
                        AudioFinishedCallback.Invoke(SpeakerTag);
                    }
                    // The shared message object is cleared and refilled. isSpeaking is false here
                    // because m_AudioPlaying was just reset.
                    SpeakerSpeakingChangedMessage msg = GameMessages.SpeakerSpeakingChangedMessage;
                    msg.Clear();
                    msg.speakerTag = SpeakerTag;
                    msg.isSpeaking = IsSpeaking();
                    GameMessageManager.Broadcast(msg);
                    return;
                }
                else if (GameFlowManager.g_GamePaused != m_localPause)
                {
                    if (GameFlowManager.g_GamePaused)
                    {
                        m_AudioSource.Pause();
                    }
                    else
                    {
                        m_AudioSource.UnPause();
                    }
                    m_localPause = GameFlowManager.g_GamePaused;
                }
            }
        }


        void OnValidate() {
            m_DialogueComponent = GetComponent<DialogueComponent>();
        }

        public void SpeakLines(SpeakLinesMessage msg) {
            // Every speaker receives every SpeakLinesMessage; only the tagged one proceeds.
            if (!SpeakerTag.Equals(msg.speakerTag)) {
                return;
            }
            List<ThespeonInputSegment> inputs = new List<ThespeonInputSegment>();
            // Each request replaces the previous callback, so an unfinished earlier line will not
            // invoke its own callback.
            AudioFinishedCallback = msg.callbackFct;
            AnimationCurve speed = new AnimationCurve();
            AnimationCurve loudness = new AnimationCurve();
            int totalNrChars = 0;

            foreach (SpeakLinesMessage.SegmentInfo segment in msg.segments) {
                totalNrChars += segment.Line.Length; //calculates the total number of characters.
            }
            // Subtracting one maps segment starts onto 0..1 by character position. For "Hi" and
            // "there" the total is 7, so the divisor is 6 and the second segment starts at 2/6,
            // about 0.333. With one character or none, the guard below puts every key at 0.
            totalNrChars--; //Ensure the last character is at time 1f.

            int addedChars = 0;
            foreach (SpeakLinesMessage.SegmentInfo segment in msg.segments) {
                ThespeonInputSegment input = new ThespeonInputSegment(segment.Line, null, null, segment.emotion, segment.isCustomPhonemized);
                inputs.Add(input);
                //speechrate adjusted per char
                float time = totalNrChars > 0 ? (float)addedChars / totalNrChars : 0f;
                // Only the first key of each segment's speed and loudness curves is read, so each
                // segment contributes one constant value starting at its first character.
                Keyframe k = new Keyframe(time, segment.speed.keys[0].value,float.PositiveInfinity, float.PositiveInfinity); //Since our curve only uses square waves, we use infinity for both incoming and outgoing slopes.
                speed.AddKey(k);
                Keyframe k2 = new Keyframe(time, segment.loudness.keys[0].value, float.PositiveInfinity, float.PositiveInfinity);
                loudness.AddKey(k2);
                addedChars += segment.Line.Length;
            }


            ThespeonCharacterAsset asset = ActorMappingSettings.GetCharacterAsset(SpeakerTag);
            m_Input = new ThespeonInput(inputs,asset.characterName,asset.moduleType,Emotion.Neutral, null, null, null, null);
            m_Input.DefaultEmotion = Emotion.Suggestion;
            m_Input.Loudness = loudness;
            m_Input.Speed = speed;
            Debug.Log("Input created: " + m_Input.ToString());
            configOverride = Benchmarking.GetThespeonSettings();
            // The flag is cleared before Synthesize so packets from this new session are accepted.
            m_SynthesisKilled = false;
            m_ThespeonEngine.Synthesize(m_Input, "SampleSynthesisSession",configOverride);
            // This is set before the broadcast so IsSpeaking reports true in it.
            m_AudioPlaying = true;
            SpeakerSpeakingChangedMessage speakingChangedMessage = GameMessages.SpeakerSpeakingChangedMessage;
            speakingChangedMessage.Clear();
            speakingChangedMessage.speakerTag = SpeakerTag;
            speakingChangedMessage.isSpeaking = IsSpeaking();
            GameMessageManager.Broadcast(speakingChangedMessage);
        }

        /// <summary>
        /// This may run off the main thread, so m_AudioData is touched only under its lock. While a
        /// kill is pending, or the synthesis was killed, arriving packets are discarded.
        /// </summary>
        void OnAudioPacketReceive(string synthID, float[] data) {
            // Packets are dropped, and anything still buffered is discarded with them.
            if (KillCurrentAudio || m_SynthesisKilled) {
                lock (m_AudioData) {
                    m_AudioData.Clear();
                }
                return;
            } else {
                lock (m_AudioData) {
                    m_AudioData.AddRange(data);
                }
                // This marks that real audio has arrived, which lets Update treat a later empty
                // buffer as the end of the line.
                m_RecievedAudio = true;        
            }
        }
        /// <summary>
        /// Unity calls this for the streaming clip. It copies up to data.Length samples from the
        /// front of the buffer and removes them. With 1024 requested and 300 buffered, 300 are
        /// copied and the remaining 724 are zeroed. While a kill is pending it returns without
        /// writing.
        /// </summary>
        void OnAudioRead(float[] data) {
            if (KillCurrentAudio) {
                return;
            }
            lock (m_AudioData) {
                int readCount = Mathf.Min(data.Length, m_AudioData.Count);
                m_AudioData.CopyTo(0, data, 0, readCount);
                m_AudioData.RemoveRange(0, readCount);
                if (readCount < data.Length) {
                    Array.Fill(data,0,readCount, data.Length-readCount);
                }
            }
        }

        void OnSynthesisComplete(string sessionID) {
            Debug.Log("Synthesis done ");
        }

        /// <summary>
        /// True from SpeakLines until Update sees the buffer drained after audio arrived, or
        /// processes a kill.
        /// </summary>
        public bool IsSpeaking() {
            return m_AudioPlaying;
        }

       /// <summary>
       /// The dialogue lookups below forward to the DialogueComponent that the RequireComponent
       /// attribute guarantees.
       /// </summary>
       public DialogueEntry GetDialogueEntry(int lineID) {
            return m_DialogueComponent.GetDialogueEntry(lineID);
        }

        public DialogueEntry GetRandomDialogueEntryFromCategory(string category) {
            return m_DialogueComponent.GetRandomDialogueEntryFromCategory(category);
        }

        public bool HasDialogueEntry(int lineID) {
            return m_DialogueComponent.HasDialogueEntry(lineID);
        }

        public List<int> GetDialogueEntryIDsForCategory(string category) {
            return m_DialogueComponent.GetDialogueEntryIDsForCategory(category);
        }
        
        private void KillAudioHandler(KillAudioForSpeakerMessage killAudioMsg)
        {
            // Only the speaker with the matching tag reacts.
            if (killAudioMsg.speakerTag == SpeakerTag)
            {
                KillAudio();
            }
        }
        /// <summary>
        /// Only flags are set here. Update clears the buffer and resets the playing state on its
        /// next run.
        /// </summary>
        public void KillAudio() {
            KillCurrentAudio = true;
            m_SynthesisKilled = true;
        }
    }

    [Serializable]
    public struct EmotionBlendshapes {
        public float erratic3;
        public float erratic1;
        public float erratic0;
        public float happy;
        public float sad;
        public float rage;
        public float big;
        public float small;

        public EmotionBlendshapes(float erratic3, float erratic1, float erratic0, float happy, float sad, float rage, float big, float small) {
            this.erratic3 = erratic3;
            this.erratic1 = erratic1;
            this.erratic0 = erratic0;
            this.happy = happy;
            this.sad = sad;
            this.rage = rage;
            this.big = big;
            this.small = small;

        }

        /// <summary>
        /// Maps indices 5 through 12 to the fields in descending order; for example, 9 returns
        /// happy. Any other index returns 0.
        /// </summary>
        public float GetValue(int blendshapeIdx) {
            switch (blendshapeIdx) {
                case 12: return erratic3;
                case 11: return erratic1;
                case 10: return erratic0;
                case 9: return happy;
                case 8: return sad;
                case 7: return rage;
                case 6: return big;
                case 5: return small;
                default: return 0f;
            }
        }
    }
    /// <summary>
    /// Holds three float strengths, one each for r, g and b, set by the constructor.
    /// </summary>
    public struct EmotionColorBlend {
        public float r, g, b;

        public EmotionColorBlend(float redStrength, float greenStrength, float blueStrength) {
            r = redStrength;
            g = greenStrength;
            b = blueStrength;
        }
    }
}
