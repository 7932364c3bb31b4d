/*
 * Drives a first-person player each frame: it reads input from PlayerInputHandler, checks for
 * ground with a downward capsule cast, eases the capsule height between standing and crouching,
 * then turns, accelerates and moves the CharacterController under gravity. After moving, it casts
 * a ray from the screen centre to find an IInteractable, refreshes the HUD tooltip, and acts on
 * interact and rogue-AI input. State reaches other systems through GameMessageManager broadcasts.
 * Two listeners registered in Start and removed in OnDestroy let messages toggle the mouse cursor
 * and freeze the player. The held pickup is kept in one field, and every picked-up component is
 * collected in a set that callers can read or clear.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace ProjectLingo
{
    /// <summary>
    /// Unity adds these components when this one is added, so the GetComponent lookups in Start
    /// resolve on the same GameObject.
    /// </summary>
    [RequireComponent(typeof(CharacterController), typeof(PlayerInputHandler), typeof(AudioSource))]
    [RequireComponent(typeof(Speaker))]
    public class PlayerCharacterController : MonoBehaviour
    {
        [Header("References")]
        [Tooltip("Reference to the main camera used for the player")]
        public Camera PlayerCamera;
        [Tooltip("Reference to the audio listner used for the player")]
        public AudioListener AudioListener;
        [SerializeField]
        [Tooltip("The layes for the raycast to ignore.")]
        private LayerMask InteractionLayerMask;

        [Header("General")]
        [Tooltip("Force applied downward when in the air")]
        public float GravityDownForce = 20f;
        [Tooltip("Physic layers checked to consider the player grounded")]
        public LayerMask GroundCheckLayers = -1;
        [Tooltip("distance from the bottom of the character controller capsule to test for grounded")]
        public float GroundCheckDistance = 0.1f;

        [Header("Movement")]
        [Tooltip("Max movement speed when grounded (when not sprinting)")]
        public float MaxSpeedOnGround = 10f;
        [Tooltip("Acceleration")]
        public float Acceleration = 1f;
        [Tooltip("Multiplication for the sprint speed (based on grounded speed)")]
        public float SprintSpeedModifier = 2f;
        [Tooltip("Height at which the player dies instantly when falling off the map")]
        public float KillHeight = -50f;

        [Header("Jump")]
        [Tooltip("Force applied upward when jumping")]
        public float JumpForce = 9f;
        [Tooltip("Height of character when standing")]
        public float CapsuleHeightStanding = 2f;
        [Tooltip("Height of character when crouching")]
        public float CapsuleHeightCrouching = 1f;

        [Header("Crouch")]
        [Tooltip("Crouch adjustment multiplier")]
        public float HeadHightMovementMultiplier = 3f;
        [Tooltip("Max movement speed when crouching")]
        [Range(0, 1)]
        public float MaxSpeedCrouchedRatio = 0.5f;

        [Header("Debug")]
        [SerializeField]
        [Tooltip("Display ground check ray cast")]
        private bool ShowGroundCheckDebugInfo = false;

        private PlayerInputHandler m_InputHandler;
        private CharacterController m_Controller;
        /// <summary>
        /// Normal of the last ground hit; reset to up at the start of every GroundCheck and again
        /// on a jump.
        /// </summary>
        private Vector3 m_GroundNormal;
        private float m_LastTimeJumped = 0f;
        /// <summary>
        /// Accumulated camera pitch in degrees, clamped to the range -89 to 89 in
        /// HandleCharacterMovement.
        /// </summary>
        private float m_CameraVerticalAngle = 0f;
        /// <summary>
        /// Height the capsule eases toward; written by SetCrouchingState and consumed by
        /// UpdateCharacterHeight.
        /// </summary>
        private float m_TargetCharacterHeight;
        /// <summary>
        /// Set from PlayerActiveMessage; when false, Update returns after the pause check, so the
        /// pause toggle still works while movement and interaction stop.
        /// </summary>
        private bool m_Active = true;

        public GameObject m_AtachmentPoint;

        /// <summary>
        /// The interactable under the screen-centre ray this frame, or null; refreshed in
        /// UpdateCurrentInteractable.
        /// </summary>
        public IInteractable CurrentInteractable
        {
            get { return m_CurrentlyTargetedInteractable; }
        }
        /// <summary>
        /// World-space velocity in units per second, carried between frames;
        /// HandleCharacterMovement multiplies it by Time.deltaTime when moving the controller.
        /// </summary>
        public Vector3 CharacterVelocity { get; set; }
        public bool IsGrounded { get; private set; }
        public bool HasJumpedThisFrame { get; private set; }
        public bool IsCrouching { get; private set; }

        public PlayerHUD m_HUD;

        /// <summary>
        /// Invoked with the requested state on every SetCrouchingState call, including calls that
        /// leave the stance unchanged, such as each grounded frame while sprinting.
        /// </summary>
        public UnityAction<bool> OnStanceChanged;

        [SerializeField]
        [Tooltip("The Maximum distance the player can interact with an IInteractable.")]
        private float InteractionDistance = 5.0f;

        private IInteractable m_CurrentlyTargetedInteractable;
        /// <summary>
        /// Target from the previous frame, compared with the new one so a message goes out only
        /// when the target changes.
        /// </summary>
        private IInteractable m_PreviousTargetedInteractable;

        private PickupComponent m_CurrentlyHeldObject;

        public bool hasKeyItem = false;

        /// <summary>
        /// Every component ever passed to SetCurrentlyHeldObject; the set drops duplicates and is
        /// emptied only by ClearAllInteractedWithObjects.
        /// </summary>
        private HashSet<PickupComponent> m_interactedWithComponents = new HashSet<PickupComponent>();

        void Awake()
        {
        }

        void Start()
        {

            // fetch components on the same gameObject
            m_Controller = GetComponent<CharacterController>();
            // Each failed lookup logs an error and calls Application.Quit.
            if (m_Controller == null)
            {
                Debug.LogError("Character Controller was null");
                Application.Quit();
            }

            m_HUD = GetComponentInChildren<PlayerHUD>();
            if (m_HUD == null)
            {
                Debug.LogError("Player HUD was null");
                Application.Quit();
            }

            m_InputHandler = GetComponent<PlayerInputHandler>();
            if (m_InputHandler == null)
            {
                Debug.LogError("Input Handler was null");
                Application.Quit();
            }

            if (AudioListener == null)
            {
                Debug.LogError("Audio Listener was null");
                Application.Quit();
            }


            // Lets the controller push itself out of colliders it ends up overlapping.
            m_Controller.enableOverlapRecovery = true;

            m_TargetCharacterHeight = CapsuleHeightStanding;

            // Paired with the removals in OnDestroy, which must use the same handlers.
            GameMessageManager.AddListener<DisplayMouseMessage>(UpdateShowMouse);
            GameMessageManager.AddListener<PlayerActiveMessage>(UpdatePlayerActive);

            // force the crouch state to false when starting
            SetCrouchingState(false, true);
            // Forcing applies the standing height, the centre and the camera position at once,
            // instead of easing from the values set in the inspector.
            UpdateCharacterHeight(true);
        }

        void OnDestroy()
        {
            GameMessageManager.removeListener<DisplayMouseMessage>(UpdateShowMouse);
            GameMessageManager.removeListener<PlayerActiveMessage>(UpdatePlayerActive);
        }

        void OnGUI()
        {
            if (ShowGroundCheckDebugInfo)
            {
                // output debug info here about ground check
                string outputString = "Ground Check Info:";
                outputString += "\n Capsule bottom: " + GetCapsuleBottomHemisphere().ToString();
                outputString += "\n Capsule top: " + GetCapsuleTopHemisphere(m_Controller.height).ToString();
                outputString += "\n controller height: " + m_Controller.height.ToString();
                outputString += "\n Ground Check Dist: " + GroundCheckDistance.ToString();
                outputString += "\n Ground Check Layers: " + GroundCheckLayers.ToString();
                outputString += "\n Controller Radius: " + m_Controller.radius.ToString();

                RaycastHit raycastResult;
                // Repeats the exact cast that GroundCheck uses, so the printed result matches what
                // decides IsGrounded; on a miss the hit struct is left at its default.
                outputString += "\n raycastResult: " + Physics.CapsuleCast(GetCapsuleBottomHemisphere(), GetCapsuleTopHemisphere(m_Controller.height), m_Controller.radius, Vector3.down, out raycastResult, GroundCheckDistance, GroundCheckLayers, QueryTriggerInteraction.Ignore).ToString();
                outputString += "\n \n";
                outputString += raycastResult.ToString();

                GUI.Label(new Rect(0, 0, 500, 500), outputString);
            }
        }

        void Update()
        {
            // pausing
            if (m_InputHandler.GetPauseInputDown())
            {
                // The pause toggle is read before the paused check below, so the same input can
                // also unpause; the broadcast carries the inverse of the current global flag.
                SetPauseMessage pauseMessage = GameMessages.PausedMessage;
                pauseMessage.Paused = !GameFlowManager.g_GamePaused;
                GameMessageManager.Broadcast(pauseMessage);

            }

            // While paused or inactive, nothing below runs, so ground state, height easing,
            // movement and interaction all freeze.
            if (GameFlowManager.g_GamePaused || !m_Active)
            {
                return;
            }

            // Reset if we've jumped this frame
            HasJumpedThisFrame = false;

            // Ground state is refreshed first because crouch, movement and jumping below all read
            // IsGrounded.
            GroundCheck();

            // crouching
            if (m_InputHandler.GetCrouchInputDown())
            {
                SetCrouchingState(!IsCrouching, false);
            }

            UpdateCharacterHeight(false);

            HandleCharacterMovement();

            // Targeting runs before the tooltip and input checks, so those act on this frame's ray
            // result.
            UpdateCurrentInteractable();
            UpdateInteractionText();
            CheckForInteractionInput();
            CheckForSolveRogueAIInput();

        }

        // Gets the center point of the bottom hemisphere of the character controller capsule    
        Vector3 GetCapsuleBottomHemisphere()
        {
            // This relies on UpdateCharacterHeight keeping the controller centre at half its
            // height, which puts the capsule bottom at transform.position; with radius 0.5 this
            // point is 0.5 above the feet.
            return transform.position + (transform.up * m_Controller.radius);
        }

        // Gets the center point of the top hemisphere of the character controller capsule    
        Vector3 GetCapsuleTopHemisphere(float atHeight)
        {
            // With height 2 and radius 0.5, the top sphere centre is 1.5 above the feet.
            return transform.position + (transform.up * (atHeight - m_Controller.radius));
        }

        // Handle the grounded check.
        void GroundCheck()
        {
            // reset values before the ground check
            IsGrounded = false;
            m_GroundNormal = Vector3.up;

            RaycastHit hit;
            // Sweeps the whole capsule downward by only GroundCheckDistance and ignores triggers,
            // so a surface counts only if it lies within that gap below the capsule.
            if (Physics.CapsuleCast(GetCapsuleBottomHemisphere(), GetCapsuleTopHemisphere(m_Controller.height), m_Controller.radius, Vector3.down, out hit, GroundCheckDistance, GroundCheckLayers, QueryTriggerInteraction.Ignore))
            {
                // storing the upward direction for the surface found
                m_GroundNormal = hit.normal;

                // Only consider this a valid ground hit if the ground normal direction and make sure the ground is below our character controler otherwise it is a wall
                if (Vector3.Dot(m_GroundNormal, transform.up) > 0f && IsNormalUnderSlopeLimit(m_GroundNormal))
                {
                    // Example: a flat floor gives a normal of up, a dot product of 1 and an angle
                    // of 0, which passes any slope limit; a vertical wall gives a dot product of 0
                    // and is rejected.
                    IsGrounded = true;
                }
            }
        }

        // Rotates the character based on input, updates the camera pitch, smooths velocity, and moves the controller while handling jump input.
        void HandleCharacterMovement()
        {
            // horizontal character rotation
            {
                // rotate the transform with the input speed around its local Y axis
                transform.Rotate(new Vector3(0f, m_InputHandler.GetLookInputsHorizontal(), 0f), Space.Self);
            }

            // vertical camera rotation
            {
                // add vertical inputs to the camera's vertical angle
                m_CameraVerticalAngle += -m_InputHandler.GetLookInputsVertical();

                // limit the camera's vertical angle to min/max
                m_CameraVerticalAngle = Mathf.Clamp(m_CameraVerticalAngle, -89f, 89f);

                // apply the vertical angle as a local rotation to the camera transform along its right axis (makes it pivot up and down)
                PlayerCamera.transform.localEulerAngles = new Vector3(m_CameraVerticalAngle, 0, 0);
            }

            // character movement handling
            if (IsGrounded)
            {
                // Velocity is only steered while grounded; in the air the previous horizontal
                // velocity is kept and only gravity changes it.
                bool isSprinting = m_InputHandler.GetSprintInputHeld();
                {
                    // Changed here to handle sprinting while crouching.
                    if (isSprinting)
                    {
                        // Sprinting always requests standing height, so crouching and sprinting
                        // never combine; this also fires OnStanceChanged on every grounded frame
                        // spent sprinting.
                        SetCrouchingState(false, false);
                    }

                    float speedModifier = isSprinting ? SprintSpeedModifier : 1f;

                    // converts move input to a worldspace vector based on our character's transform orientation
                    Vector3 moveInput = m_InputHandler.GetMoveInput();

                    // Fixed bug here where the target velocity was multplied by time.deltaTime. This caused speed problems such as not being able to sprint jump.
                    Vector3 targetVelocity = transform.TransformVector(moveInput) * MaxSpeedOnGround * speedModifier;
                    // Example: full forward input while sprinting gives 1 × 10 × 2 = 20 units per
                    // second; crouched without sprint gives 1 × 10 × 0.5 = 5.
                    if (IsCrouching) targetVelocity *= MaxSpeedCrouchedRatio;
                    // The Lerp covers all three axes, so while grounded the vertical speed is also
                    // eased toward the target's vertical part, against the gravity added below.
                    CharacterVelocity = Vector3.Lerp(CharacterVelocity, targetVelocity, Acceleration * Time.deltaTime);
                }
            }

            // jumping
            if(IsGrounded && m_InputHandler.GetJumpInputDown() && SetCrouchingState(false, false))
            {
                // Gravity keeps pulling while grounded, so the vertical speed is cancelled first.
                CharacterVelocity = new Vector3(CharacterVelocity.x, 0f, CharacterVelocity.z);
                // The SetCrouchingState call in the condition returns true in every case, so its
                // only effect is to request standing height on take-off; adding after zeroing
                // makes the take-off speed exactly JumpForce, 9 by default.
                CharacterVelocity += Vector3.up * JumpForce;

                // remember last time we jumped because we need to prevent snapping to ground for a short time
                m_LastTimeJumped = Time.time;
                // Cleared again at the start of the next unpaused Update.
                HasJumpedThisFrame = true;

                // Force grounding to false
                IsGrounded = false;
                // GroundCheck does not run again until the next Update, so this keeps the rest of
                // the frame consistent with being airborne.
                m_GroundNormal = Vector3.up;
            }

            // Handling gravity
            CharacterVelocity += Vector3.down * GravityDownForce * Time.deltaTime;

            // apply the final calculated velocity value as a character movement
            m_Controller.Move(CharacterVelocity * Time.deltaTime);
        }

        // Updates the character controller's height and center based on current crouch state.
        void UpdateCharacterHeight(bool force)
        {
            if (force)
            {
                // The centre is derived from the height just set, and the camera goes straight to
                // the full target height at the top of the capsule.
                m_Controller.height = m_TargetCharacterHeight;
                m_Controller.center = Vector3.up * m_Controller.height * 0.5f;
                PlayerCamera.transform.localPosition = Vector3.up * m_TargetCharacterHeight;
            }
            else if (m_Controller.height != m_TargetCharacterHeight)
            {
                // Update smoothly
                m_Controller.height = Mathf.Lerp(m_Controller.height, m_TargetCharacterHeight, Time.deltaTime * HeadHightMovementMultiplier);
                // Each frame closes Time.deltaTime × HeadHightMovementMultiplier of the remaining
                // gap: crouching from 2 to 1 at 0.02 s per frame with multiplier 3 moves the
                // height from 2 to 1.94 on the first frame. Keeping the centre at half the height
                // leaves the capsule bottom on the ground.
                m_Controller.center = Vector3.up * m_Controller.height * 0.5f;
                // The camera eases toward the target height with the same factor, starting from
                // its own current local position.
                PlayerCamera.transform.localPosition = Vector3.Lerp(PlayerCamera.transform.localPosition, Vector3.up * m_TargetCharacterHeight, Time.deltaTime * HeadHightMovementMultiplier);
            }
        }

        /// <summary>
        /// Sets the target height and crouch flag, notifies OnStanceChanged and returns true in
        /// every case; the actual height change happens gradually in UpdateCharacterHeight.
        /// </summary>
        bool SetCrouchingState(bool crouched, bool ignoreObstructions)
        {
            // set appropriate heights
            if (crouched)
            {
                m_TargetCharacterHeight = CapsuleHeightCrouching;
            }
            else
            {
                m_TargetCharacterHeight = CapsuleHeightStanding;
            }

            if (OnStanceChanged != null)
            {
                OnStanceChanged.Invoke(crouched);
            }

            IsCrouching = crouched;
            return true;
        }

        void CheckForInteractionInput()
        {
            if ((m_InputHandler.GetInteractInputDown()))
            {
                if (m_CurrentlyTargetedInteractable != null)
                {
                    m_CurrentlyTargetedInteractable.Interact(this);
                }
                // The same press that triggers the target also tries to drop a held object. The
                // reference is cleared and HeldItemDroppedMessage is broadcast only when Drop
                // returns true, so a refused drop keeps the item held.
                if (m_CurrentlyHeldObject != null)
                {
                    if (m_CurrentlyHeldObject.Drop())
                    {
                        m_CurrentlyHeldObject = null;
                        GameMessageManager.Broadcast(GameMessages.HeldItemDroppedMessage);
                    }
                }
            }
        }

        void CheckForSolveRogueAIInput()
        {
            // A rogue AI can only be identified in the FindingRogueAI gameplay substate.
            if (GameFlowManager.g_GameplaySubstate != GameplaySubstates.FindingRogueAI)
            {
                return;
            }

            if (m_InputHandler.GetIdentifyRogueAIDown() && m_CurrentlyTargetedInteractable != null)
            {
                // Only targets that are AIController instances respond; any other interactable is
                // ignored.
                AIController targetedAI = m_CurrentlyTargetedInteractable as AIController;
                if (targetedAI != null)
                {
                    targetedAI.ProcessAmIRogue();
                }
            }
        }
        void UpdateInteractionText()
        {
            // A held object takes priority, so its tooltip is shown even when the ray hits
            // something else.
            if (m_CurrentlyHeldObject != null)
            {
                m_HUD.ShowNewTooltip(m_CurrentlyHeldObject.InteractionMessage, m_CurrentlyHeldObject.InteractionPrompt);
                return;
            }

            if (m_CurrentlyTargetedInteractable == null)
            {
                m_HUD.SetTooltipVisible(false);
                return;
            }

            // An empty message hides the tooltip rather than showing a blank one.
            if (m_CurrentlyTargetedInteractable.InteractionMessage.Length == 0)
            {
                m_HUD.SetTooltipVisible(false);
                return;
            }
            m_HUD.ShowNewTooltip(m_CurrentlyTargetedInteractable.InteractionMessage, m_CurrentlyTargetedInteractable.InteractionPrompt);
        }

        void UpdateCurrentInteractable()
        {
            m_PreviousTargetedInteractable = m_CurrentlyTargetedInteractable;
            RaycastHit hit;
            // The ray starts at the viewport centre (0.5, 0.5) and reaches InteractionDistance, 5
            // by default. The return value is ignored: on a miss the hit struct stays default with
            // a null collider, so the target becomes null.
            Physics.Raycast(PlayerCamera.ViewportPointToRay(new Vector2(0.5f, 0.5f)), out hit, InteractionDistance, ~InteractionLayerMask);
            m_CurrentlyTargetedInteractable = hit.collider?.GetComponent<IInteractable>();
            // A message goes out only when the target changed and nothing is held, so holding an
            // object suppresses target-change messages.
            if (m_CurrentlyHeldObject == null && m_CurrentlyTargetedInteractable != m_PreviousTargetedInteractable)
            {
                NewTargetInteractableMessage newTargetMessage = GameMessages.NewTargetInteractableMessage;
                newTargetMessage.Interactable = m_CurrentlyTargetedInteractable;
                // Without the key item an AI target is announced as null, but the stored target
                // stays the AI, so interact and identify input still reach it.
                if (m_CurrentlyTargetedInteractable as AIController != null && !hasKeyItem)
                {
                    newTargetMessage.Interactable = null;
                }
                GameMessageManager.Broadcast(newTargetMessage);
            }
        }

        public void SetCurrentlyHeldObject(PickupComponent obj)
        {
            m_CurrentlyHeldObject = obj;
            // The HashSet ignores repeat pickups. A null argument would be added to the set and
            // then throw at the gameObject access below.
            m_interactedWithComponents.Add(m_CurrentlyHeldObject);
            ItemPickedUpMessage message = GameMessages.ItemPickedUpMessage;
            message.Clear();
            message.PickedUpItem = m_CurrentlyHeldObject.gameObject;
            GameMessageManager.Broadcast(message);
        }

        public PickupComponent GetCurrentlyHeldObject()
        {
            return m_CurrentlyHeldObject;
        }

        public HashSet<PickupComponent> GetAllInteractedWithObjects()
        {
            // Returns the live set, not a copy, so changes made by the caller alter this
            // controller's record.
            return m_interactedWithComponents;
        }

        public void ClearAllInteractedWithObjects()
        {
            m_interactedWithComponents.Clear();
        }

        private void UpdateShowMouse(DisplayMouseMessage displayMouseMessage)
        {
            // Showing the mouse unlocks and reveals the cursor and hides the HUD; hiding it locks
            // the cursor and restores the HUD.
            Cursor.lockState = displayMouseMessage.ShowMouse ? CursorLockMode.None : CursorLockMode.Locked;
            Cursor.visible = displayMouseMessage.ShowMouse;
            m_HUD.SetHUDVisibility(!displayMouseMessage.ShowMouse);
        }

        private void UpdatePlayerActive(PlayerActiveMessage playerActiveMessage)
        {
            m_Active = playerActiveMessage.PlayerActive;
        }

        // Returns true if the slope angle represented by the given normal is under the slope angle limit of the character controller
        bool IsNormalUnderSlopeLimit(Vector3 normal)
        {
            // Example: a 30° ramp gives an angle of 30, which passes a slopeLimit of 45 but fails
            // one of 20.
            return Vector3.Angle(transform.up, normal) <= m_Controller.slopeLimit;
        }

        // Gets the reoriented direction on a slope
        public Vector3 GetDirectionReorientedOnSlope(Vector3 direction, Vector3 slopeNormal)
        {
            // On flat ground with direction (0,0,1) and up (0,1,0), the first cross product gives
            // (-1,0,0) and the second gives (0,0,1) again; a tilted normal tips the result so it
            // lies along the slope, normalised.
            Vector3 directionRight = Vector3.Cross(direction, transform.up);
            return Vector3.Cross(slopeNormal, directionRight).normalized;
        }

        public PlayerInputHandler GetPlayerInputHandler()
        {
            return m_InputHandler;
        }

    }
}
