/*
 * Drives a speaker character's face and rim colour from conversation messages, using blendshape
 * weights on a skinned mesh and a fresnel colour on its material. Awake builds per-emotion tables
 * of target weights, idle speed multipliers and colours. A SpeakLinesMessage picks the first
 * segment's emotion as the new target. An AIStateChangedMessage records the AI state, may start a
 * coroutine that eases the mesh into an inactive pose, and may snap the colour to neutral. While
 * the state is AI_Active, Update animates the idle shapes, eases the remaining shapes toward the
 * target and blends the colour, all with SmoothDamp and one shared array of per-shape velocities.
 */
using UnityEngine;
using Lingotion.Thespeon.Core;
using System.Collections;
using System.Collections.Generic;

namespace ProjectLingo {
    /// <summary>
    /// Start reads the Speaker's tag to filter messages, so the component cannot work without a
    /// Speaker on the same GameObject.
    /// </summary>
    [RequireComponent(typeof(Speaker))]
    public class SpeakerEmotionVisualisation : MonoBehaviour
    {
        [SerializeField] private GameObject m_GeoRoot;
        /// <summary>
        /// Every weight read and write goes through this renderer, and Awake sizes the velocity
        /// array from its shared mesh, so it must be assigned in the inspector before Awake runs.
        /// </summary>
        [SerializeField] private SkinnedMeshRenderer m_SkinnedMeshRenderer;

        [Header("Animation Controls")]
        [Space(5)]

        [Header("Idle")]
        [Tooltip("The number of idle animation blendshapes. We assume the idle animations are the first chunk of blendshapes for indexing purposes")]
        [SerializeField] private int m_IdleBlendshapeCount = 4;
        [Tooltip("The animation speeds for each idle blendshape. By having different speeds they will blend and overlap in different ways over time.")]
        [SerializeField] private int[] m_IdleBlendshapeSpeeds;
        /// <summary>
        /// Passed to SmoothDamp as its smooth time, which is roughly how long a weight takes to
        /// reach its target, so 0.1 trails the ping-pong curve by about a tenth of a second.
        /// </summary>
        [Tooltip("Lower values make the AI idle animations more 'responsive'. This can look 'jittery' if too low. Higher values make the idle animations smoother.")]
        [SerializeField][Range(0.01f, 2f)] private float m_IdleSmoothingTime = 0.1f;

        [Space(5)]
        [Header("Inactive")]
        [Tooltip("The duration of the inactive animation transition. Lower values are quicker transitions, higher values are slower transitions.")]
        [SerializeField] private float m_InactiveTransitionDuration = 0.5f;
        /// <summary>
        /// With the default idle count of 4, index 4 is also the first shape UpdateBlendshapes
        /// drives, so while active this shape is pulled toward the emotion target rather than held
        /// at 100.
        /// </summary>
        [Tooltip("The blendshape index for the 'inactive' blendshape")]
        [SerializeField] private int m_InactiveBlendshapeIndex = 4;

        /// <summary>
        /// Handle to the running inactive-pose coroutine, kept so a new state change can stop it
        /// before starting another; the coroutine sets it back to null when it finishes.
        /// </summary>
        Coroutine m_InactiveAnimationInstance;

        [Space(5)]
        [Header("Emoting")]
        [Tooltip("Lower values make the AI emotion transitions quicker. This can look 'jittery' if too low. Higher values make the reactions slower but look smoother.")]
        [SerializeField][Range(0.01f, 2f)] private float m_EmotionSmoothingTime = 0.25f;

        /// <summary>
        /// Target weights per emotion, read through GetValue with mesh blendshape indices.
        /// </summary>
        private Dictionary<Emotion, EmotionBlendshapes> m_EmotionBlends;
        /// <summary>
        /// Scales each idle shape's ping-pong speed, so an entry of 8.5 makes idle motion 8.5 times
        /// faster than an entry of 1.
        /// </summary>
        private Dictionary<Emotion, float> m_EmotionAnimMultipliers;
        /// <summary>
        /// Fresnel colour per emotion; only r, g and b are read, and alpha ends up as 1 wherever a
        /// colour is built from these entries.
        /// </summary>
        private Dictionary<Emotion, EmotionColorBlend> m_EmotionColors;
        /// <summary>
        /// Current is re-read from the material every frame, and target is set by SpeakLines and by
        /// state changes.
        /// </summary>
        private Color m_CurrentEmotionColor, m_TargetEmotionColor;
        private Speaker m_Speaker;
        private string m_SpeakerTag;
        /// <summary>
        /// Starts as the NEUTRAL entry and is replaced by each SpeakLines call.
        /// </summary>
        private EmotionBlendshapes m_TargetBlendshapes;
        /// <summary>
        /// One SmoothDamp velocity per mesh blendshape, indexed like the mesh; the idle, emotion
        /// and inactive easing all write these slots, so when a different method takes over a shape
        /// it inherits that shape's velocity.
        /// </summary>
        private float[] m_BlendShapeVelocities;
        /// <summary>
        /// Selects the idle speed multiplier, and SpeakLines sets it together with the colour
        /// target.
        /// </summary>
        private Emotion m_CurrentEmotion = Emotion.NEUTRAL;
        /// <summary>
        /// Gates Update, because only AI_Active runs the per-frame animation.
        /// </summary>
        private AIController.AIState m_AIState;
        /// <summary>
        /// SmoothDamp velocity for the colour, treated as an RGB vector.
        /// </summary>
        private Vector3 m_ColorBlendVelocity = Vector3.zero;

        void Awake()
        {
            // Each entry lists eight weights; NEUTRAL and UNKNOWN are all zeros, so either one
            // relaxes the non-idle shapes.
            m_EmotionBlends = new Dictionary<Emotion, EmotionBlendshapes>(){
                {Emotion.SORROW, new EmotionBlendshapes(0, 0, 0, 75, 0, 0, 0, 15)},
                {Emotion.DELIGHT, new EmotionBlendshapes(0, 0, 0, 25, 0, 0, 15, 0)},
                {Emotion.RELIEF, new EmotionBlendshapes(0, 0, 0, 0, 0, 66, 30, 0)},
                {Emotion.CONTENTMENT, new EmotionBlendshapes(0, 0, 0, 80, 0, 10, 66, 0)},
                {Emotion.PRIDE, new EmotionBlendshapes(0, 0, 0, 0, 0, 75, 50, 0)},
                {Emotion.ENVY, new EmotionBlendshapes(0, 0, 0, 0, 30, 50, 0, 25)},
                {Emotion.DISAPPOINTMENT, new EmotionBlendshapes(0, 0, 0, 0, 25, 45, 0, 60)},
                {Emotion.EMBARRASSMENT, new EmotionBlendshapes(0, 0, 0, 66, 0, 33, 0, 33)},
                {Emotion.FEAR, new EmotionBlendshapes(10, 10, 10, 10, 10, 10, 0, 10)},
                {Emotion.ANXIETY, new EmotionBlendshapes(0, 0, 0, 0, 15, 25, 25, 0)},
                {Emotion.SAD, new EmotionBlendshapes(0, 0, 0, 0, 0, 20, 10, 0)},
                {Emotion.BOREDOM, new EmotionBlendshapes(0, 0, 0, 0, 45, 45, 25, 0)},
                {Emotion.FRUSTRATION, new EmotionBlendshapes(0, 0, 25, 10, 0, 0, 0, 10)},
                {Emotion.HAPPY, new EmotionBlendshapes(0, 15, 0, 100, 0, 0, 66, 0)},
                {Emotion.NEUTRAL, new EmotionBlendshapes(0, 0, 0, 0, 0, 0, 0, 0)},
                {Emotion.SURPRISE, new EmotionBlendshapes(100, 0, 0, 0, 100, 10, 0, 75)},
                {Emotion.EXCITE, new EmotionBlendshapes(0, 0, 10, 30, 0, 0, 15, 0)},
                {Emotion.AMUSE, new EmotionBlendshapes(0, 0, 0, 75, 0, 0, 30, 0)},
                {Emotion.AFFECT, new EmotionBlendshapes(0, 0, 0, 20, 20, 33, 10, 0)},
                {Emotion.GUILT, new EmotionBlendshapes(15, 0, 0, 100, 0, 0, 33, 0)},
                {Emotion.SHAME, new EmotionBlendshapes(0, 0, 0, 60, 0, 0, 20, 0)},
                {Emotion.HUNGER, new EmotionBlendshapes(0, 0, 0, 0, 15, 10, 0, 15)},
                {Emotion.ANGERY, new EmotionBlendshapes(0, 0, 0, 0, 0, 100, 75, 0)},
                {Emotion.DISGUST, new EmotionBlendshapes(0, 0, 0, 0, 50, 10, 0, 66)},
                {Emotion.CONTEMPT, new EmotionBlendshapes(0, 0, 10, 0, 80, 0, 0, 80)},
                {Emotion.GRATITUDE, new EmotionBlendshapes(0, 0, 0, 25, 0, 0, 10, 0)},
                {Emotion.BEWILDERED, new EmotionBlendshapes(0, 0, 0, 0, 20, 10, 0, 20)},
                {Emotion.DISTRESS, new EmotionBlendshapes(0, 0, 0, 60, 0, 20, 75, 0)},
                {Emotion.CONFUSION, new EmotionBlendshapes(30, 0, 0, 0, 30, 30, 0, 30)},
                {Emotion.DISBELIEVE, new EmotionBlendshapes(0, 0, 0, 25, 0, 0, 25, 0)},
                {Emotion.CONTEMPLATION, new EmotionBlendshapes(15, 15, 15, 0, 0, 0, 0, 0)},
                {Emotion.REMORSE, new EmotionBlendshapes(0, 10, 0, 90, 0, 0, 50, 0)},
                {Emotion.SURPRISE_ADMIRATION, new EmotionBlendshapes(20, 0, 0, 0, 20, 20, 0, 10)},
                {Emotion.UNKNOWN, new EmotionBlendshapes(0, 0, 0, 0, 0, 0, 0, 0)},
            };

            m_EmotionAnimMultipliers = new Dictionary<Emotion, float>(){
                {Emotion.SORROW, 0.75f},
                {Emotion.DELIGHT, 1},
                {Emotion.RELIEF, 1},
                {Emotion.CONTENTMENT, 5},
                {Emotion.PRIDE, 1},
                {Emotion.ENVY, 8.5f},
                {Emotion.DISAPPOINTMENT, 1},
                {Emotion.EMBARRASSMENT, 1},
                {Emotion.FEAR, 1},
                {Emotion.ANXIETY, 1},
                {Emotion.SAD, 1},
                {Emotion.BOREDOM, 5},
                {Emotion.FRUSTRATION, 1},
                {Emotion.HAPPY, 1},
                {Emotion.NEUTRAL, 1},
                {Emotion.SURPRISE, 1},
                {Emotion.EXCITE, 2.5f},
                {Emotion.AMUSE, 1},
                {Emotion.AFFECT, 1},
                {Emotion.GUILT, 1},
                {Emotion.SHAME, 1},
                {Emotion.HUNGER, 1},
                {Emotion.ANGERY, 1},
                {Emotion.DISGUST, 1},
                {Emotion.CONTEMPT, 1},
                {Emotion.GRATITUDE, 1},
                {Emotion.BEWILDERED, 1},
                {Emotion.DISTRESS, 2.5f},
                {Emotion.CONFUSION, 1},
                {Emotion.DISBELIEVE, 1},
                {Emotion.CONTEMPLATION, 1},
                {Emotion.REMORSE, 1},
                {Emotion.SURPRISE_ADMIRATION, 1},
                {Emotion.UNKNOWN, 1},
            };

            // NEUTRAL's white is the colour that the inactive and solved states snap to.
            m_EmotionColors = new Dictionary<Emotion, EmotionColorBlend>(){
                {Emotion.SORROW, new EmotionColorBlend(0.85f, 0.85f, 0.35f)},
                {Emotion.DELIGHT, new EmotionColorBlend(0.13f, 0.7f, 0.3f)},
                {Emotion.RELIEF, new EmotionColorBlend(0.66f, 0.2f, 0.2f)},
                {Emotion.CONTENTMENT, new EmotionColorBlend(0.8f, 0.36f, 0.8f)},
                {Emotion.PRIDE, new EmotionColorBlend(0.75f, 0f, 0f)},
                {Emotion.ENVY, new EmotionColorBlend(0.68f, 0.21f, 0.05f)},
                {Emotion.DISAPPOINTMENT, new EmotionColorBlend(1f, 0.49f, 0f)},
                {Emotion.EMBARRASSMENT, new EmotionColorBlend(0.09f, 0.35f, 0.26f)},
                {Emotion.FEAR, new EmotionColorBlend(0.54f, 0.56f, 0.6f)},
                {Emotion.ANXIETY, new EmotionColorBlend(0.55f, 0.48f, 0.26f)},
                {Emotion.SAD, new EmotionColorBlend(0.43f, 0.55f, 0.30f)},
                {Emotion.BOREDOM, new EmotionColorBlend(0.24f, 0.35f, 0.19f)},
                {Emotion.FRUSTRATION, new EmotionColorBlend(0.69f, 0.6f, 0.75f)},
                {Emotion.HAPPY, new EmotionColorBlend(1f, 1f, 0f)},
                {Emotion.NEUTRAL, new EmotionColorBlend(1f, 1f, 1f)},
                {Emotion.SURPRISE, new EmotionColorBlend(0.16f, 0.08f, 0.4f)},
                {Emotion.EXCITE, new EmotionColorBlend(0f, 1f, 0f)},
                {Emotion.AMUSE, new EmotionColorBlend(1f, 1f, 0.65f)},
                {Emotion.AFFECT, new EmotionColorBlend(0.24f, 0.35f, 0.19f)},
                {Emotion.GUILT, new EmotionColorBlend(1f, 0.4f, 0.6f)},
                {Emotion.SHAME, new EmotionColorBlend(1f, 0.8f, 0.05f)},
                {Emotion.HUNGER, new EmotionColorBlend(0.44f, 0.57f, 0.75f)},
                {Emotion.ANGERY, new EmotionColorBlend(1f, 0f, 0f)},
                {Emotion.DISGUST, new EmotionColorBlend(0.29f, 0.29f, 0.45f)},
                {Emotion.CONTEMPT, new EmotionColorBlend(0.2f, 0.2f, 0.55f)},
                {Emotion.GRATITUDE, new EmotionColorBlend(0.88f, 1f, 0.3f)},
                {Emotion.BEWILDERED, new EmotionColorBlend(0.16f, 0.16f, 0.25f)},
                {Emotion.DISTRESS, new EmotionColorBlend(0.8f, 0.36f, 0.8f)},
                {Emotion.CONFUSION, new EmotionColorBlend(0.73f, 0f, 0.4f)},
                {Emotion.DISBELIEVE, new EmotionColorBlend(0f, 0.64f, 0.9f)},
                {Emotion.CONTEMPLATION, new EmotionColorBlend(0f, 0f, 1f)},
                {Emotion.REMORSE, new EmotionColorBlend(0.8f, 0.8f, 0.3f)},
                {Emotion.SURPRISE_ADMIRATION, new EmotionColorBlend(0.8f, 0.234f, 0.5f)},
                {Emotion.UNKNOWN, new EmotionColorBlend(1f, 1f, 1f)},
            };

            // If NEUTRAL were missing, TryGetValue would leave the target at its default, so this
            // entry must stay in the table.
            m_EmotionBlends.TryGetValue(Emotion.NEUTRAL, out m_TargetBlendshapes);
            // Sized once from the mesh that is current at Awake, so later indices must stay below
            // that count.
            m_BlendShapeVelocities = new float[m_SkinnedMeshRenderer.sharedMesh.blendShapeCount];
        }

        private void Start()
        {
            // The tag is cached here for SpeakLines, while HandleAIStateChange reads it from the
            // Speaker on each call.
            m_Speaker = GetComponent<Speaker>();
            m_SpeakerTag = m_Speaker.SpeakerTag;

            //Register Listeners
            GameMessageManager.AddListener<SpeakLinesMessage>(SpeakLines);
            // Listeners are registered in Start, so this component does not receive messages sent
            // before its Start runs.
            GameMessageManager.AddListener<AIStateChangedMessage>(HandleAIStateChange);
        }

        private void OnDestroy()
        {
            //Remove Listeners
            GameMessageManager.removeListener<SpeakLinesMessage>(SpeakLines);
            // Matches the two registrations in Start, method for method.
            GameMessageManager.removeListener<AIStateChangedMessage>(HandleAIStateChange);
        }

        /// <summary>
        /// Messages for other speakers are ignored; for this speaker the stored state also switches
        /// Update's animation on or off.
        /// </summary>
        private void HandleAIStateChange(AIStateChangedMessage msg) {
            if (msg.speakerTag != m_Speaker.SpeakerTag) return;

            // && binds tighter than ||, so the test below fires on AI_Solved, on AI_Inactive, or on
            // AI_Active only when the previous state was AI_Inactive. Moving from any other state
            // to AI_Active does not restart the pose.
            m_AIState = msg.NewState;
            
            //If blob is solved, inactive, or became active from the default state
            if (m_AIState == AIController.AIState.AI_Solved || (m_AIState == AIController.AIState.AI_Active && msg.PreviousState == AIController.AIState.AI_Inactive || m_AIState == AIController.AIState.AI_Inactive)) {
                // Cancel existing coroutine
                if(m_InactiveAnimationInstance != null) StopCoroutine(m_InactiveAnimationInstance);

                // Passed to the coroutine, which eases toward the same pose either way.
                bool isSolved = (m_AIState == AIController.AIState.AI_Solved);
                m_InactiveAnimationInstance = StartCoroutine(InactiveAnimationScript(isSolved));
            }

            //Blob is inactive or solved
            if(m_AIState == AIController.AIState.AI_Solved || m_AIState == AIController.AIState.AI_Inactive) {
                // The colour is written straight to the material, so it snaps to neutral at once.
                // In AI_Inactive and AI_Solved Update does not run, so no smoothing follows.
                m_TargetEmotionColor = new Color(m_EmotionColors[Emotion.NEUTRAL].r, m_EmotionColors[Emotion.NEUTRAL].g, m_EmotionColors[Emotion.NEUTRAL].b);
                m_SkinnedMeshRenderer.material.SetColor("_FresnelColor", m_TargetEmotionColor);
            }
        }

        // Changes blendshape values corresponding to emotions
        public void SpeakLines(SpeakLinesMessage msg) {
            // SpeakerTag must be non-null here, because Equals is called on it.
            if (!m_SpeakerTag.Equals(msg.speakerTag)) return;
            // Do not update the AI if the AI is in the solved state
            if(m_AIState == AIController.AIState.AI_Solved) return;

            //The segmentInfo objects store information regarding the emotion 
            List<Emotion> emotions = new List<Emotion>();
            // At least one segment is needed, because with none, emotions[0] throws
            // ArgumentOutOfRangeException.
            foreach(var segmentInfo in msg.segments){
                emotions.Add(segmentInfo.emotion);
            }

            //AI's first state is the first emotion in the segments
            m_EmotionBlends.TryGetValue(emotions[0], out m_TargetBlendshapes);
            // For an emotion with no table entry, TryGetValue leaves the target at its default,
            // and the colour indexer below throws KeyNotFoundException.
            m_CurrentEmotion = emotions[0];
            m_TargetEmotionColor = new Color(m_EmotionColors[m_CurrentEmotion].r, m_EmotionColors[m_CurrentEmotion].g, m_EmotionColors[m_CurrentEmotion].b);
        }

        // Calculates the idle blendshape values
        private void CalculateIdleBlendShapes(){
            // Example: with speed 20, multiplier 1 and Time.time 7, the product is 140, which
            // PingPong folds to 60; under ENVY the product is 1190, which folds to 10.
            for (int i = 0; i < m_IdleBlendshapeCount; i++){
                // m_IdleBlendshapeSpeeds must hold at least m_IdleBlendshapeCount entries, or the
                // index below throws.
                if(m_EmotionAnimMultipliers != null){
                    // PingPong is used to create an emerging and ebbing effect
                    float targetValue = Mathf.PingPong(Time.time * (m_IdleBlendshapeSpeeds[i] * m_EmotionAnimMultipliers[m_CurrentEmotion]), 100);
                    
                    // SmoothDamp is used to create a smooth transition between values
                    m_SkinnedMeshRenderer.SetBlendShapeWeight(i, Mathf.SmoothDamp(m_SkinnedMeshRenderer.GetBlendShapeWeight(i), targetValue, ref m_BlendShapeVelocities[i], m_IdleSmoothingTime));
                }
            }
        }

        // Animation script for the inactive animation
        private IEnumerator InactiveAnimationScript(bool isSolved){
            // Target weight for the inactive shape
            float targetInactive = 100f;

            // Get the current weight of our current active shape
            float currentInactiveBlendWeight = m_SkinnedMeshRenderer.GetBlendShapeWeight(m_InactiveBlendshapeIndex);

            // The do-while makes at least one pass, so even when the inactive shape already sits
            // at 100 the other weights are still eased for a frame.
            do {
                // Every blend shape, idle ones included, is driven toward 0 except the inactive
                // shape, which is driven toward 100.
                for (int i = 0; i < m_SkinnedMeshRenderer.sharedMesh.blendShapeCount; i++)
                {
                    bool isInactiveShape = (i == m_InactiveBlendshapeIndex);
                    // The inactive shape eases over m_InactiveTransitionDuration while the rest
                    // use the emotion smoothing time, so the two groups can settle at different
                    // moments.
                    float smoothTime = isInactiveShape ? m_InactiveTransitionDuration : m_EmotionSmoothingTime;
                    float targetValue = isInactiveShape ? targetInactive : 0;

                    m_SkinnedMeshRenderer.SetBlendShapeWeight(i, Mathf.SmoothDamp(m_SkinnedMeshRenderer.GetBlendShapeWeight(i), targetValue, ref m_BlendShapeVelocities[i], smoothTime));
                }

                // Only the inactive shape's weight decides when the loop ends, so other shapes may
                // still be above 0 when it exits.
                currentInactiveBlendWeight = m_SkinnedMeshRenderer.GetBlendShapeWeight(m_InactiveBlendshapeIndex);

                // Yielding null resumes the loop next frame, so each pass is one frame's
                // SmoothDamp step.
                yield return null;
            } while(!Mathf.Approximately(currentInactiveBlendWeight, targetInactive));

            // SmoothDamp only approaches its target, so once Approximately accepts the value the
            // weight is written as exactly 100.
            m_SkinnedMeshRenderer.SetBlendShapeWeight(m_InactiveBlendshapeIndex, targetInactive);
            // Clearing the handle tells HandleAIStateChange there is no coroutine left to stop.
            m_InactiveAnimationInstance = null;

            yield return null;
        }

        // Updates the blendshapes using the target blendshapes
        private void UpdateBlendshapes(){
            // Starts after the idle shapes, so in Update this loop and CalculateIdleBlendShapes
            // never write the same index.
            for (int i = m_IdleBlendshapeCount; i < m_SkinnedMeshRenderer.sharedMesh.blendShapeCount; i++)
            {
                // GetValue receives the mesh index, so every EmotionBlendshapes entry must answer
                // each index from m_IdleBlendshapeCount up to blendShapeCount - 1.
                m_SkinnedMeshRenderer.SetBlendShapeWeight(i, Mathf.SmoothDamp(m_SkinnedMeshRenderer.GetBlendShapeWeight(i), m_TargetBlendshapes.GetValue(i), ref m_BlendShapeVelocities[i], m_EmotionSmoothingTime));
            }
        }

        // Updates the fresnel color of the geometry using the target colors
        private void UpdateBlendColor() {
            // In Unity, reading material gives this renderer its own material instance, so the
            // colour read back is the one last written here or in HandleAIStateChange.
            m_CurrentEmotionColor = m_SkinnedMeshRenderer.material.GetColor("_FresnelColor");

            Vector3 initialColor = new Vector3(m_CurrentEmotionColor.r, m_CurrentEmotionColor.g, m_CurrentEmotionColor.b);
            Vector3 targetColor = new Vector3(m_TargetEmotionColor.r, m_TargetEmotionColor.g, m_TargetEmotionColor.b);

            // The three channels share one velocity vector and ease together, reaching the target
            // colour at about the same time.
            Vector3 blendedColor = Vector3.SmoothDamp(initialColor, targetColor, ref m_ColorBlendVelocity, m_EmotionSmoothingTime);

            // Alpha is fixed at 1, so only the RGB values from the table affect the result.
            Color interpolatedColor = new Color(blendedColor.x, blendedColor.y, blendedColor.z, 1);
            m_SkinnedMeshRenderer.material.SetColor("_FresnelColor", interpolatedColor);
        }

        // Update is called every frame, if the MonoBehaviour is enabled
        void Update()
        {
            // Update idle animations and blendshapes if in correct AIState
            if (m_AIState == AIController.AIState.AI_Active) {
                // Idle shapes, emotion shapes and colour are updated in turn; none of them reads
                // another's result from the same frame.
                CalculateIdleBlendShapes();
                UpdateBlendshapes();
                UpdateBlendColor();
            }
        }
    }
}
