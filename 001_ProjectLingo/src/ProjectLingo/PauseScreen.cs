/*
 * Runs the pause menu, which reacts to this component being enabled and disabled. Enabling wires
 * the buttons, shows the mouse, sets the Paused state and restores a saved quality choice.
 * Disabling hides the mouse and restores GameFlowManager's recorded previous state. While the
 * global pause flag is set, Update adds each frame's time to a shared paused-time total. The
 * buttons only broadcast messages, so resuming, resetting and returning to the menu are carried
 * out elsewhere.
 */
using UnityEngine;
using UnityEngine.UIElements;

namespace ProjectLingo 
{
    public class PauseScreen : MonoBehaviour
    {
        void Start()
        {
        }

        void Update()
        {
            if (GameFlowManager.g_GamePaused)
            {
                GameFlowManager.g_TimePaused += Time.deltaTime;
            }
        }

        void Awake()
        {
        }

        void OnDisable() 
        {
            DisplayMouseMessage MouseVisualMessage = GameMessages.MouseActiveMessage;
            MouseVisualMessage.ShowMouse = false;
            GameMessageManager.Broadcast(MouseVisualMessage);

            SetGameStateMessage SetGameStateMessage = GameMessages.SetGameStateMessage;
            SetGameStateMessage.GameState = GameFlowManager.g_PreviousGameState;
            // The state goes back to whatever was active before the pause rather than being fixed
            // to Gameplay.
            GameMessageManager.Broadcast(SetGameStateMessage);
        }

        void OnEnable()
        {
            VisualElement Root = GetComponent<UIDocument>().rootVisualElement;
            Button ResumeButton = Root.Q<Button>("Resume-Button");
            Button ResetButton = Root.Q<Button>("Reset-Button");
            Button MenuButton = Root.Q<Button>("Menu-Button");
            Button ExitButton = Root.Q<Button>("Exit-Button");

            ResumeButton.clicked += Resume;
            ResetButton.clicked += Reset;
            MenuButton.clicked += MainMenu;
            ExitButton.clicked += QuitToOS;

            DisplayMouseMessage MouseVisualMessage = GameMessages.MouseActiveMessage;
            MouseVisualMessage.ShowMouse = true;
            GameMessageManager.Broadcast(MouseVisualMessage);

            SetGameStateMessage SetGameStateMessage = GameMessages.SetGameStateMessage;
            SetGameStateMessage.GameState = GameState.Paused;
            GameMessageManager.Broadcast(SetGameStateMessage);

            DropdownField dropdown = Root.Q<DropdownField>("QualityDropdown");

            if(PlayerPrefs.HasKey("QualityIndex"))
            {
                Debug.Log("Quality Index: " + PlayerPrefs.GetInt("QualityIndex"));
                // The saved index picks the dropdown entry. SetValueWithoutNotify keeps this
                // restore from calling QualityOptions and applying the level again.
                dropdown.SetValueWithoutNotify(dropdown.choices[PlayerPrefs.GetInt("QualityIndex")]);
            }
            dropdown.RegisterValueChangedCallback((evt) => QualityOptions(evt, dropdown));
        }

        void QualityOptions(ChangeEvent<string> evt, DropdownField dropdown)
        {
            // The index is the chosen label's position in the dropdown choices, so the choices
            // must follow the order of the project's quality levels.
            var QualityIndex = dropdown.choices.IndexOf(evt.newValue);
            Debug.Log("Selected option: " + evt.newValue + " index: " + QualityIndex);
            PlayerPrefs.SetInt("QualityIndex", QualityIndex);
            // A Benchmarking component in the scene applies the level itself. Otherwise the level
            // is set directly, and true also applies expensive changes.
            Benchmarking benchmarking = FindAnyObjectByType<Benchmarking>();
            if (benchmarking != null)
            {
                benchmarking.Apply(QualityIndex);
            }
            else
            {
                QualitySettings.SetQualityLevel(QualityIndex, true);
            }
        }

        void OnDestroy()
        {
        }

        public void Resume()
        {
            SetPauseMessage PauseMessage = GameMessages.PausedMessage;
            PauseMessage.Paused = false;
            GameMessageManager.Broadcast(PauseMessage);
        }

        public void Reset()
        {
            GameMessageManager.Broadcast(GameMessages.ResetExperianceMessage);
        }

        public void MainMenu()
        {
            GameMessageManager.Broadcast(GameMessages.GoToMainMenuMessage);
        }

        public void QuitToOS()
        {
            Application.Quit();
        }
    }
}
