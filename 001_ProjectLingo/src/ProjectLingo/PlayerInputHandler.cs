/*
 * Wraps named actions from the project-wide Input System asset behind getters that
 * PlayerCharacterController queries each frame. Start finds and enables the nine actions, so the
 * getters only work once it has run. Press and release edges come from the Input System's
 * per-frame flags, except for interact, whose edges are derived by comparing its current held
 * state with the value stored in LateUpdate. Every getter checks CanProcessInput, which returns
 * true, so the zero and false fallbacks are not reached.
 */
using UnityEngine;
using UnityEngine.InputSystem;

namespace ProjectLingo
{
    public class PlayerInputHandler : MonoBehaviour
    {
        [Tooltip("Sensitivity multiplier for moving the camera around")]
        public float LookSensitivity = 1f;

        // Track the held state of the interact input from the last frame (used to detect input down and up states)
        private bool m_InteractInputWasHeld;

        private InputAction m_MoveAction;
        private InputAction m_LookAction;
        private InputAction m_JumpAction;
        private InputAction m_InteractAction;
        private InputAction m_SprintAction;
        private InputAction m_CrouchAction;
        private InputAction m_PauseAction;
        private InputAction m_IdentifyRogueAIAction;
        private InputAction m_EnterAction;

        /// <summary>
        /// Finds each action by its "Map/Action" path and enables it; FindAction returns null for a
        /// path not in the asset, so a missing name makes the matching Enable call throw.
        /// </summary>
        private void Start()
        {
            // Hide and lock cursor to center of screen
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;

            // Get references to actions in the Input Action asset
            m_MoveAction = InputSystem.actions.FindAction("Player/Move");
            m_LookAction = InputSystem.actions.FindAction("Player/Look");
            m_JumpAction = InputSystem.actions.FindAction("Player/Jump");
            m_InteractAction = InputSystem.actions.FindAction("Player/Interact");
            m_SprintAction = InputSystem.actions.FindAction("Player/Sprint");
            m_CrouchAction = InputSystem.actions.FindAction("Player/Crouch");
            m_PauseAction = InputSystem.actions.FindAction("Player/Pause");
            m_EnterAction = InputSystem.actions.FindAction("Player/Enter");
            m_IdentifyRogueAIAction = InputSystem.actions.FindAction("Player/IdentifyRogueAI");

            // Enable the input actions for their respective action maps (optional?)
            m_MoveAction.Enable();
            m_LookAction.Enable();
            m_JumpAction.Enable();
            m_InteractAction.Enable();
            m_SprintAction.Enable();
            m_CrouchAction.Enable();
            m_PauseAction.Enable();
            m_IdentifyRogueAIAction.Enable();
            m_EnterAction.Enable();
        }

        private void LateUpdate()
        {
            // Running in LateUpdate, after every Update, lets code in Update compare against the
            // previous frame's value before it is overwritten.
            m_InteractInputWasHeld = GetInteractInputHeld();
        }

        public bool CanProcessInput()
        {
            // Single gate shared by all getters; it returns true unconditionally.
            return true;
        }

        public Vector3 GetMoveInput()
        {
            if (CanProcessInput())
            {
                Vector2 moveVal = m_MoveAction.ReadValue<Vector2>();
                // Input y becomes z, the forward axis, and x stays sideways, leaving no vertical
                // part for PlayerCharacterController's TransformVector.
                Vector3 move = new Vector3(moveVal.x, 0f, moveVal.y);

                // constrain move input to a maximum magnitude of 1, otherwise diagonal movement might exceed the max move speed defined
                move = Vector3.ClampMagnitude(move, 1);

                // Example: diagonal input (1,1) has length about 1.41 and comes back as about
                // (0.71, 0, 0.71).
                return move;
            }

            return Vector3.zero;
        }

        public float GetLookInputsHorizontal()
        {
            if (CanProcessInput())
            {
                Vector2 lookVal = m_LookAction.ReadValue<Vector2>();
                // Not scaled by time; PlayerCharacterController passes it straight to
                // transform.Rotate as degrees for this frame.
                return lookVal.x * LookSensitivity;
            }
            return 0;
        }

        public float GetLookInputsVertical()
        {
            if (CanProcessInput())
            {
                Vector2 lookVal = m_LookAction.ReadValue<Vector2>();
                return lookVal.y * LookSensitivity;
            }
            return 0;
        }

        public bool GetJumpInputDown()
        {
            if (CanProcessInput())
            {
                return m_JumpAction.WasPressedThisFrame();
            }
            return false;
        }

        public bool GetJumpInputHeld()
        {
            if (CanProcessInput())
            {
                return m_JumpAction.IsPressed();
            }
            return false;
        }

        public bool GetInteractInputDown()
        {
            // True only on the first frame of a press: held now and not held when LateUpdate last
            // ran.
            return GetInteractInputHeld() && !m_InteractInputWasHeld;
        }

        public bool GetInteractInputReleased()
        {
            // True only on the frame after release: not held now but held when LateUpdate last
            // ran.
            return !GetInteractInputHeld() && m_InteractInputWasHeld;
        }

        public bool GetInteractInputHeld()
        {
            if (CanProcessInput())
            {
                return m_InteractAction.IsPressed();
            }
            return false;
        }

        public bool GetSprintInputHeld()
        {
            if (CanProcessInput())
            {
                return m_SprintAction.IsPressed();
            }
            return false;
        }

        public bool GetCrouchInputDown()
        {
            if (CanProcessInput())
            {
                return m_CrouchAction.WasPressedThisFrame();
            }
            return false;
        }

        public bool GetCrouchInputReleased()
        {
            if (CanProcessInput())
            {
                return m_CrouchAction.WasReleasedThisFrame();
            }
            return false;
        }

        public bool GetPauseInputDown()
        {
            if (CanProcessInput())
            {
                return m_PauseAction.WasPressedThisFrame();
            }
            return false;
        }

        public bool GetIdentifyRogueAIReleased()
        {
            if (CanProcessInput())
            {
                return m_IdentifyRogueAIAction.WasReleasedThisFrame();
            }
            return false;
        }

        public bool GetIdentifyRogueAIDown()
        {
            if (CanProcessInput())
            {
                return m_IdentifyRogueAIAction.WasPressedThisFrame();
            }
            return false;
        }

        public bool GetEnterReleased()
        {
            if (CanProcessInput())
            {
                return m_EnterAction.WasReleasedThisFrame();
            }
            return false;
        }

        public bool GetEnteredDown()
        {
            if (CanProcessInput())
            {
                return m_EnterAction.WasPressedThisFrame();
            }
            return false;
        }

    }
}
