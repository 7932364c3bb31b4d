/*
 * Animates a speaker visualiser by keeping 1024 bar scales that are pushed each frame to a global
 * shader float array whose name ends in m_index. The AI state comes from AIStateChangedMessage
 * when its speaker tag matches this object's Speaker, and it decides how Update sets the target
 * scales: flat at 1, a travelling sine wave, or the AudioSource spectrum after optional gating and
 * compression. UpdateMeshTransforms then eases each bar toward its target with SmoothDamp and
 * uploads the array. Entering the solved state starts a coroutine that shuffles which shader slot
 * each target drives, throws the targets to random heights, and settles them back to 1 one by one.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Rendering;

namespace ProjectLingo
{
    [RequireComponent(typeof(AudioSource), typeof(Speaker))]
    public class SpeakerSpectrumVisualisation : MonoBehaviour
    {
        [Header("Animation Controls")]
        [Space(5)]

        [Header("Idle Animation")]
        [SerializeField]
        [Range(1.0f, 25.0f)]
        [Tooltip("How high / low the undulations of the idle animation should be")]
        private float m_IdleIntensity = 1.0f;

        [SerializeField]
        [Range(0.1f, 10.0f)]
        [Tooltip("How quickly the idle animation should undulate")]
        private float m_IdleSpeed = 0.75f;

        [Header("Speech Animation")]
        [SerializeField]
        [Tooltip("Controls how 'tall' the animation of speaking will be. Higher values will make the spikes higher. If you disable compression, this value needs to be increased at least x10")]
        private float m_SpeechIntensity = 3.0f;

        [Header("General Animation")]
        [SerializeField]
        [Range(0.1f, 1.0f)]
        [Tooltip("Lower values make the AI animations react to changes more quickly. This can look 'jittery' if too low. Higher values make the reactions slower but look smoother.")]
        private float m_SmoothingTime = 0.25f;

        [SerializeField]
        private Vector2 m_SolvedSpeedRange = new Vector2(0.0025f, 0.001f);

        [Space(10)]
        [Header("Dynamic Range Compression Controls")]
        [Space(5)]

        [SerializeField]
        [Tooltip("Enable or disable dynamic range compression. When enabled, the audio spectrum data from AI speech will have a more 'even' appearance. Note, if you disable this, you will need to increase the 'Speech Intensity' value x10")]
        private bool m_EnableCompression = true;

        [SerializeField]
        [Range(0.000001f, 0.0001f)]
        [Tooltip("Controls the gate threshold value before compression is applied. Removes very low 'noise' from the data. Any value below this number will be zeroed.")]
        private float m_GateThreshold = 0.00001f;

        [SerializeField]
        [Range(0.1f, 1.0f)]
        [Tooltip("Controls overall compression. Lower values reduce dynamic range by boosting quiet values and lowering loud ones. A value of 1 means no compression.")]
        private float m_CompressionExponent = 0.225f;

        [SerializeField]
        [Range(0.05f, 1.5f)]
        [Tooltip("The level above which 'soft knee' compression starts to take effect. Spectrum values above this are unaffected. Lower values will reduce loud peaks more.")]
        private float m_CompressionThreshold = 0.1f;

        [SerializeField]
        [Range(0.01f, 1f)]
        [Tooltip("Controls how strongle values above the threshold are reduced. 1 = no compression.")]
        private float m_CompressionRatio = 0.5f;

        [SerializeField]
        private int m_index;

        /// <summary>
        /// 1024 is a power of two, which AudioSource.GetSpectrumData needs; every other array here
        /// must have the same length, because the loops index them all by m_ShaderScales.Length.
        /// </summary>
        private float[] m_SpectrumData = new float[1024];

        private AudioSource m_AudioSource;

        private Speaker m_Speaker;

        /// <summary>
        /// Values uploaded to the shader, indexed by shader slot.
        /// </summary>
        private float[] m_ShaderScales = new float[1024];

        /// <summary>
        /// Maps each target index to a shader slot; it is the identity until SolvedScript shuffles
        /// it, and it is never reset afterwards.
        /// </summary>
        private int[] m_ShaderSlotOrder = new int[1024];

        private float[] m_TargetScales = new float[1024];
        /// <summary>
        /// SmoothDamp velocity for each target index, not for each slot.
        /// </summary>
        private float[] m_ScaleVelocities = new float[1024];

        /// <summary>
        /// Non-null while SolvedScript runs; it stops a second copy from starting.
        /// </summary>
        private Coroutine SolvedCoroutine;

        private AIController.AIState m_AIState;

        private void Start()
        {
            m_AudioSource = GetComponent<AudioSource>();
            m_Speaker = GetComponent<Speaker>();

            for (int i = 0; i < m_ShaderScales.Length; ++i)
            {
                m_TargetScales[i] = 1f;
                m_ScaleVelocities[i] = 0f;
                m_ShaderSlotOrder[i] = i;
                m_ShaderScales[i] = 0f;
            }
            CommandBuffer cmd = new CommandBuffer();

            // Uploads zeros once so the shader array exists before the first Update; with m_index
            // 2 the property is _SpeakerSpectrumScales2.
            cmd.SetGlobalFloatArray("_SpeakerSpectrumScales" + m_index.ToString(), m_ShaderScales);

            Graphics.ExecuteCommandBuffer(cmd);
            
            GameMessageManager.AddListener<AIStateChangedMessage>(HandleAIStateChange);
        }

        private void OnDestroy()
        {
            GameMessageManager.removeListener<AIStateChangedMessage>(HandleAIStateChange);
        }

        private void HandleAIStateChange(AIStateChangedMessage msg)
        {
            // Messages for other speakers are ignored, so several visualisers can listen to the
            // same message type.
            if (msg.speakerTag != m_Speaker.SpeakerTag)
            {
                return;
            }
            m_AIState = msg.NewState;

            // Repeated solved messages while the animation runs do not restart it.
            if (m_AIState == AIController.AIState.AI_Solved && SolvedCoroutine == null)
            {
                SolvedCoroutine = StartCoroutine(SolvedScript());
            }
        }

        private void Update()
        {
            switch (m_AIState)
            {
                case AIController.AIState.AI_Inactive:
                    ResetTargetTransforms();
                    break;
                case AIController.AIState.AI_Active:
                    CalculateIdleScales();
                    break;
                case AIController.AIState.AI_Speaking:
                    // Fills the 1024 bins with this frame's Blackman-windowed spectrum of channel
                    // 0, before compression and mapping to bars.
                    m_AudioSource.GetSpectrumData(m_SpectrumData, 0, FFTWindow.Blackman);
                    if (m_EnableCompression)
                    {
                        CompressSpectrumData();
                    }
                    CalculateSpeakingScales();
                    break;
                case AIController.AIState.AI_Solved:
                    // No targets are set here, because SolvedScript controls them in this state.
                    break;
            }

            // Runs in every state, so bars keep easing toward whatever targets were set last.
            UpdateMeshTransforms();
        }

        private void ResetTargetTransforms()
        {
            for (int i = 0; i < m_ShaderScales.Length; ++i)
            {
                m_TargetScales[i] = 1.0f;
            }
        }

        private void CalculateIdleScales()
        {
            for (int i = 0; i < m_ShaderScales.Length; ++i)
            {
                // Adding i shifts each bar's phase by one radian, so the wave travels across the
                // bars; with intensity 1 the targets swing between 0 and 2.
                m_TargetScales[i] = 1.0f + Mathf.Sin(Time.time * m_IdleSpeed + i) * m_IdleIntensity;
            }
        }

        private void CalculateSpeakingScales()
        {
            for (int i = 0; i < m_ShaderScales.Length; ++i)
            {
                // Mathf.Repeat(i + 512, 1023) starts the bars at the middle bin: i = 0 reads bin
                // 512, i = 511 wraps to bin 0 and i = 600 reads bin 89, so the low-frequency bins
                // begin at bar 511.
                int wraparound = (int)Mathf.Repeat(i + m_SpectrumData.Length / 2, m_SpectrumData.Length - 1);
                // Example: a compressed bin value of 0.7 with intensity 3 gives a target of 3.1.
                m_TargetScales[i] = 1.0f + m_SpectrumData[wraparound] * m_SpeechIntensity;
            }
        }

        private void UpdateMeshTransforms()
        {
            float scale = 0.0f;

            for (int i = 0; i < m_ShaderScales.Length; i++)
            {
                scale = m_TargetScales[i];

                // Target i drives shader slot m_ShaderSlotOrder[i], so after the shuffle the
                // bars settle in scattered order.
                scale = Mathf.SmoothDamp(m_ShaderScales[m_ShaderSlotOrder[i]], scale, ref m_ScaleVelocities[i], m_SmoothingTime);
                m_ShaderScales[m_ShaderSlotOrder[i]] = scale;
            }

            // A new command buffer is built, executed and released every frame to upload the
            // array.
            CommandBuffer cmd = new CommandBuffer();

            cmd.SetGlobalFloatArray("_SpeakerSpectrumScales" + m_index.ToString(), m_ShaderScales);

            Graphics.ExecuteCommandBuffer(cmd);
            cmd.Release();
        }

        private void CompressSpectrumData()
        {
            for (int i = 0; i < m_SpectrumData.Length; ++i)
            {
                // Gating comes first, so quiet bins end at exactly 0, and Pow(0, exponent) keeps
                // them at 0.
                if (m_SpectrumData[i] < m_GateThreshold)
                {
                    m_SpectrumData[i] = 0f;
                }

                // Above the threshold the excess is scaled linearly: 0.3 with threshold 0.1 and
                // ratio 0.5 becomes 0.2.
                if (m_SpectrumData[i] > m_CompressionThreshold)
                {
                    float excess = m_SpectrumData[i] - m_CompressionThreshold;
                    m_SpectrumData[i] = m_CompressionThreshold + (excess * m_CompressionRatio);
                }

                // An exponent below 1 lifts small values more than large ones: 0.2 raised to 0.225
                // is about 0.70.
                m_SpectrumData[i] = Mathf.Pow(m_SpectrumData[i], m_CompressionExponent);
            }

            // We average out some of the right sided channel values into the left channel data. This just gives it a more consistent appearance.
            if (m_SpectrumData.Length > 5)
            {
                m_SpectrumData[0] = (m_SpectrumData[1] + m_SpectrumData[2] + m_SpectrumData[3] + m_SpectrumData[4]) / 4;
            }
        }

        private IEnumerator SolvedScript()
        {
            int length = m_ShaderScales.Length;
            int lastIndex = length - 1;
            // Fisher–Yates shuffle of the slot order; the integer Random.Range excludes its
            // maximum, so r runs from i to the last index.
            for (int i = 0; i < lastIndex; ++i)
            {
                int r = Random.Range(i, length);
                int tmp = m_ShaderSlotOrder[i];
                m_ShaderSlotOrder[i] = m_ShaderSlotOrder[r];
                m_ShaderSlotOrder[r] = tmp;
            }
            for (int i = 0; i < m_TargetScales.Length; ++i)
            {
                // The float Random.Range spreads the targets between 1 and 10.
                m_TargetScales[i] = Random.Range(1f, 10f);
            }

            // Returns the bars to 1 in index order with a short random wait between each; every
            // yield waits at least one frame, so the sweep lasts at least about 1024 frames.
            for (int i = 0; i < m_TargetScales.Length; ++i)
            {
                m_TargetScales[i] = 1.0f;
                yield return new WaitForSeconds(Random.Range(m_SolvedSpeedRange.x, m_SolvedSpeedRange.y));
            }

            // Clearing the handle makes GetSolvedAnimationActive report false once the sweep ends.
            SolvedCoroutine = null;
        }

        public bool GetSolvedAnimationActive()
        {
            return SolvedCoroutine != null;
        }
    }
}
