/*
 * Runs a UI Toolkit main menu with two panels: one with Start and Exit, and one with a name field,
 * Go and Back. Start finds the scene manager and player controller, then broadcasts messages that
 * show the mouse, deactivate the player and set the MainMenu state. It then wires the buttons. Go,
 * or Enter, starts the game by loading the first listed level, unloading the menu scenes and
 * switching to Gameplay. The player is reactivated with the FindKey substate only when the
 * level-load callback fires.
 */
using UnityEngine;
using UnityEngine.UIElements;

namespace ProjectLingo 
{
    public class MainMenuController : MonoBehaviour
    {
        private PlayerCharacterController PlayerCharachterController;
        private GameSceneManager GameSceneManager;

        private VisualElement Menu1;
        private VisualElement Menu2;

        private TextField NameField;
        void Start()
        {
            // Both objects are used later: StartGame reads levels and scene names from the scene
            // manager, and Update polls input through the player controller.
            GameSceneManager = FindFirstObjectByType<GameSceneManager>();
            if(GameSceneManager == null)
            {
                Debug.LogError("GameSceneManager was null");
                Application.Quit();
            }

            PlayerCharachterController = FindFirstObjectByType<PlayerCharacterController>();
            if (PlayerCharachterController == null)
            {
                Debug.LogError("PlayerCharachterController was null");
                Application.Quit();
            }

            DisplayMouseMessage MouseActiveMessage = GameMessages.MouseActiveMessage;
            MouseActiveMessage.ShowMouse = true;
            GameMessageManager.Broadcast(MouseActiveMessage);

            PlayerActiveMessage PlayerActiveMessage = GameMessages.PlayerActiveMessage;
            PlayerActiveMessage.PlayerActive = false;
            GameMessageManager.Broadcast(PlayerActiveMessage);

            SetGameStateMessage SetGameStateMessage = GameMessages.SetGameStateMessage;
            SetGameStateMessage.GameState = GameState.MainMenu;
            GameMessageManager.Broadcast(SetGameStateMessage);

            VisualElement Root = GetComponent<UIDocument>().rootVisualElement;
            Button StartButton = Root.Q<Button>("Start-Button");
            Button ExitButton = Root.Q<Button>("Exit-Button");
            Button GoButton = Root.Q<Button>("Go-Button");
            Button BackButton = Root.Q<Button>("Back-Button");

            Menu1 = Root.Q<VisualElement>("menu1");
            Menu2 = Root.Q<VisualElement>("menu2");

            StartButton.clicked += OpenStartMenu;
            GoButton.clicked += StartGame;
            ExitButton.clicked += QuitToOS;
            BackButton.clicked += OpenMainMenu;

            // Only the first panel shows at start. Update checks for Flex, so Enter does nothing
            // until OpenStartMenu sets the second panel to Flex.
            Menu2.style.display = DisplayStyle.None;

            SetupNameFieldValidation(Root, GoButton);
        }

        void Update()
        {
            // Enter acts like Go, but only when a name has been typed and the name panel is open.
            if(PlayerCharachterController.GetPlayerInputHandler().GetEnteredDown() && !string.IsNullOrEmpty(NameField.value) && Menu2.style.display == DisplayStyle.Flex)
            {
                StartGame();
            }
        }

        public void OpenStartMenu()
        {
            Menu1.style.display = DisplayStyle.None;
            Menu2.style.display = DisplayStyle.Flex;
            NameField.Focus();
        }

        public void OpenMainMenu()
        {
            Menu2.style.display = DisplayStyle.None;
            Menu1.style.display = DisplayStyle.Flex;
        }

        public void StartGame()
        {
            if (GameSceneManager.levels.Count == 0) 
            {
                Debug.LogError("No levels specified within the Game Scene Manager");
                Application.Quit();
            }

            LoadLevelMessage LoadLevelMessage = GameMessages.LoadLevelMessage;
            LoadLevelMessage.Clear();
            LoadLevelMessage.Level = GameSceneManager.levels[0];
            // OnLevelLoaded runs when the load reports back. It is the step that reactivates the
            // player and sets the first substate.
            LoadLevelMessage.callbackFct += OnLevelLoaded;
            GameMessageManager.Broadcast(LoadLevelMessage);

            UnloadSceneMessage UnloadSceneMessage = GameMessages.UnloadSceneMessage;
            // The main menu scene is unloaded first, then each additional scene. The same message
            // is broadcast once per scene, with SceneName reassigned in between.
            UnloadSceneMessage.SceneName = GameSceneManager.MainMenuLevelStructure.MainScene.Name;

            GameMessageManager.Broadcast(UnloadSceneMessage);
                
            foreach (var scene in GameSceneManager.MainMenuLevelStructure.AdditionalScenes)
            {
                UnloadSceneMessage.SceneName = scene.Name;
                GameMessageManager.Broadcast(UnloadSceneMessage);
            }

            DisplayMouseMessage DisplayMouseMessage = GameMessages.MouseActiveMessage;
            DisplayMouseMessage.ShowMouse = false;
            GameMessageManager.Broadcast(DisplayMouseMessage);

            SetGameStateMessage SetGameStateMessage = GameMessages.SetGameStateMessage;
            SetGameStateMessage.GameState = GameState.Gameplay;
            GameMessageManager.Broadcast(SetGameStateMessage);
    
            GameMessageManager.Broadcast(GameMessages.ResetObjectivesMessage);
        }

        private void OnLevelLoaded() 
        {
            PlayerActiveMessage PlayerActiveMessage = GameMessages.PlayerActiveMessage;
            PlayerActiveMessage.PlayerActive = true;
            GameMessageManager.Broadcast(PlayerActiveMessage);

            SetGameplaySubstateMessage SetGameplaySubstateMessage = GameMessages.SetGameplaySubstateMessage;
            SetGameplaySubstateMessage.GameplaySubstate = GameplaySubstates.FindKey;
            GameMessageManager.Broadcast(SetGameplaySubstateMessage);
        }

        private void SetupNameFieldValidation(VisualElement Root, Button goButton) 
        {
            NameField = Root.Q<TextField>("Name-Field");

            UpdateButtonState(goButton);

            // Runs on each edit. The Go button follows whether the field is empty, the text is
            // forced to upper case, and the result is stored as the global user name.
            NameField.RegisterValueChangedCallback(entry =>
            {
                UpdateButtonState(goButton);

                string value = entry.newValue.ToUpper();

                // Writing the value triggers this callback again with text that is already upper
                // case, so the comparison keeps it from writing a second time. Typing "ab" becomes
                // "AB" and the next pass leaves it unchanged.
                if (NameField.value != value)
                {
                    NameField.value = value;
                }
                GameFlowManager.g_UserName = NameField.value;
            }
            );

        }

        /// <summary>
        /// SetEnabled greys the button out. Ignore picking mode also stops it from receiving
        /// pointer events while the name is empty.
        /// </summary>
        private void UpdateButtonState(Button Button)
        {
            if (!string.IsNullOrEmpty(NameField.value))
            {
                Button.SetEnabled(true);
                Button.pickingMode = PickingMode.Position;
            }
            else
            {
                Button.SetEnabled(false);
                Button.pickingMode = PickingMode.Ignore;
            }
        }

        public void QuitToOS() 
        {
            Application.Quit();
        }
    }
}
