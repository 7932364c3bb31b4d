/*
 * Central game-flow controller that keeps game state, gameplay substate, pause flag and timers in
 * public static fields. It reacts to GameMessageManager messages subscribed in Start and removed
 * in OnDestroy. Set requests go through GameStateSet and GameplaySubstateSet, which save the
 * previous value and broadcast a matching Changed message. A reset restores the statics, moves the
 * player and loads the first level; the load callback activates the player, enters Gameplay and
 * gathers the AIs. Substate handlers then run the round from finding the key, through talking to
 * every AI and choosing a rogue, to PostGame, advancing ObjectivesManager on the way.
 */
using Lingotion.Thespeon.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace ProjectLingo
{
    /// <summary>
    /// This script manages the gameflow through the game by keeping track of the currnet level and setting various gameplay variables
    /// as well as handling some message events that occur in game
    /// </summary>
    public class GameFlowManager : MonoBehaviour
    {
        [Header("Debug")]
        [SerializeField]
        [Tooltip("Display game state on screen")]
        bool m_ShowGameStateDebugInfo = false;

        GameSceneManager m_GameSceneManager;
        Scene m_PauseScene;

        //Cached player position from editor for playtests
        public Vector3 m_playerStartingPosition = new Vector3(0.0f, 0.2f, 0.0f);
        PlayerCharacterController m_PlayerCharachterController;
        global::ObjectivesManager m_ObjectivesManager;

        /// <summary>
        /// Parallel to m_AIsBeenActivated: flag i belongs to the AI at index i. Both lists are
        /// rebuilt together, with every flag false, whenever AIs are gathered.
        /// </summary>
        private List<AIController> m_AIs = new List<AIController>();
        private List<bool> m_AIsBeenActivated = new List<bool>();


        //Game State Variables
        public static GameState g_GameState = GameState.None;
        /// <summary>
        /// Each Set handler copies the current value here before overwriting it, so after a
        /// transition the pair holds old and new. ResetExperiance and GoToMainMenu set both to the
        /// same value.
        /// </summary>
        public static GameState g_PreviousGameState = GameState.None;
        public static GameplaySubstates g_GameplaySubstate = GameplaySubstates.None;
        public static GameplaySubstates g_PreviousGameplaySubstate = GameplaySubstates.None;

        public static bool g_GamePaused = false;
        public static string g_UserName = "Test Subject";

        /// <summary>
        /// These persist across scene loads. GoToMainMenu and ResetExperiance zero the two gameplay
        /// timers, OpenMainMenu zeroes g_TimeOnMainMenu, and g_NumberOfResets only increments here.
        /// </summary>
        public static float g_TimeInGameplay = 0.0f;
        public static float g_TimePaused = 0.0f;
        public static int g_NumberOfResets = 0;
        public static float g_TimeOnMainMenu = 0.0f;




        #region Unity Functions
        private void Awake()
        {
            // Resolves the three scene-wide collaborators by type so Start and the handlers can
            // use them. Each missing one logs an error and asks the application to quit.
            m_GameSceneManager = FindFirstObjectByType<GameSceneManager>();
            if (m_GameSceneManager == null)
            {
                Debug.LogError("GameSceneManager was null");
                Application.Quit();
            }
            m_PlayerCharachterController = FindFirstObjectByType<PlayerCharacterController>();
            if(m_PlayerCharachterController == null)
            {
                Debug.LogError("PlayerCharacterController was null");
                Application.Quit();
            }
            m_ObjectivesManager = FindFirstObjectByType<global::ObjectivesManager>();
            if (m_ObjectivesManager == null)
            {
                Debug.LogError("m_ObjectivesManager was null");
                Application.Quit();
            }
        }

        // Start is called before the first frame update
        void Start()
        {
            //Set up the message listeners
            GameMessageManager.AddListener<SetPauseMessage>(UpdatePausedStatus);
            GameMessageManager.AddListener<GoToMainMenuMessage>(GoToMainMenu);
            GameMessageManager.AddListener<QuitApplicationMessage>(QuitApp);
            GameMessageManager.AddListener<ResetExperianceMessage>(ResetExperiance);
            GameMessageManager.AddListener<SetGameStateMessage>(GameStateSet);
            GameMessageManager.AddListener<GameStateChangedMessage>(GameStateChanged);
            GameMessageManager.AddListener<SetGameplaySubstateMessage>(GameplaySubstateSet);
            GameMessageManager.AddListener<GameplaySubstateChangedMessage>(GameplaySubstateChanged);
            GameMessageManager.AddListener<SetAIActiveMessage>(AIActivatedListener);
            GameMessageManager.AddListener<PickedupKeyItemMessage>(KeyItemObtained);



            // The scene manager registers its listeners after the ones above, and OpenMainMenu
            // runs last. Its level-load broadcast therefore comes only after all of these handlers
            // are in place.
            m_GameSceneManager.RegisterListeners();




            //Eveything initalized, open the main menu and show our main menu UI
            OpenMainMenu();
        }


        private void OnDestroy()
        {
            // Mirrors Start one for one, removing each handler registered there.
            GameMessageManager.removeListener<SetPauseMessage>(UpdatePausedStatus);
            GameMessageManager.removeListener<GoToMainMenuMessage>(GoToMainMenu);
            GameMessageManager.removeListener<QuitApplicationMessage>(QuitApp);
            GameMessageManager.removeListener<ResetExperianceMessage>(ResetExperiance);
            GameMessageManager.removeListener<SetGameStateMessage>(GameStateSet);
            GameMessageManager.removeListener<GameStateChangedMessage>(GameStateChanged);
            GameMessageManager.removeListener<SetGameplaySubstateMessage>(GameplaySubstateSet);
            GameMessageManager.removeListener<GameplaySubstateChangedMessage>(GameplaySubstateChanged);
            GameMessageManager.removeListener<SetAIActiveMessage>(AIActivatedListener);
            GameMessageManager.removeListener<PickedupKeyItemMessage>(KeyItemObtained);
            GameMessageManager.Clear();
        }

        // Update is called once per frame
        void Update()
        {
            // Time.deltaTime is scaled frame time, so both counters follow Time.timeScale.
            if (g_GameState == GameState.MainMenu)
            {
                g_TimeOnMainMenu += Time.deltaTime;
            }


            if (g_GameState == GameState.Gameplay)
            {
                g_TimeInGameplay += Time.deltaTime;
            }


        }

        private void OnGUI()
        {
            if(m_ShowGameStateDebugInfo)
            {
                
            }
        }

        #endregion



        #region Load and unloading a level

        void OpenMainMenu()
        {
            // Resets the menu timer before the menu loads, so Update counts only this visit.
            g_TimeOnMainMenu = 0.0f;
            //Load the main menu level structure
            var msg = GameMessages.LoadLevelMessage;
            msg.Clear();
            msg.Level = m_GameSceneManager.MainMenuLevelStructure;
            GameMessageManager.Broadcast(msg);
        }

        void UpdatePausedStatus(SetPauseMessage PausedMessage)
        {
            // Pause requests on the main menu are ignored and leave g_GamePaused unchanged.
            if(g_GameState == GameState.MainMenu)
            {
                return;
            }

            g_GamePaused = PausedMessage.Paused;

            //Enable the pause scene if we have one
            if (!m_PauseScene.IsValid() && !m_PauseScene.isLoaded)
            {
                //If we don't have a valid reference to the scene then we need to load the scene
                var loadMessage = GameMessages.LoadIndividualSceneMessage;
                //Setup the message
                loadMessage.Clear();
                // Additive, non-blocking and without a loading screen, so the current level stays
                // loaded under the pause scene.
                loadMessage.SceneName = m_GameSceneManager.pauseScene;
                loadMessage.loadMode = LoadSceneMode.Additive;
                loadMessage.BlockingLoad = false;
                loadMessage.DisplayLoadingScreen = false;
                //Register to be called to get a refernece to the scene
                loadMessage.callbackFct += PauseSceneLoaded;
                //Send the Load out
                GameMessageManager.Broadcast(loadMessage);
                // Kept while it loads, so a toggle before the load ends does not load it again;
                // PauseSceneLoaded then applies the latest pause state.
                m_PauseScene = SceneManager.GetSceneByName(m_GameSceneManager.pauseScene);
            }
            else if (m_PauseScene.isLoaded) //We already have the scene, enable or disable it based on the paused message
            {
                // Root objects follow the flag: active while paused, inactive otherwise. While the
                // scene is still loading, neither branch runs, so only g_GamePaused changes until
                // PauseSceneLoaded.
                foreach (GameObject obj in m_PauseScene.GetRootGameObjects())
                {
                    obj.SetActive(g_GamePaused);
                }
            }
        }

        void GoToMainMenu(GoToMainMenuMessage mainMenuMessage)
        {
            //Reset game state
            //Reset some members for a clean main menu state
            g_GamePaused = false;
            g_TimePaused = 0;
            g_TimeInGameplay = 0;
            g_GameState = GameState.None;
            g_PreviousGameState = GameState.None;
            g_GameplaySubstate = GameplaySubstates.None; //Start of a new gameplay
            g_PreviousGameplaySubstate = GameplaySubstates.None;
            var loadMessage = GameMessages.LoadIndividualSceneMessage;
            //Setup the message
            loadMessage.Clear();
            loadMessage.SceneName = GameSceneManager.s_baseScene;
            // Single mode unloads every loaded scene, including additive levels and the pause
            // scene, before the base scene opens.
            loadMessage.loadMode = LoadSceneMode.Single;
            loadMessage.BlockingLoad = true;
            loadMessage.DisplayLoadingScreen = true;
            loadMessage.ForceLoad = true;
            //Send the Load out
            GameMessageManager.Broadcast(loadMessage);
        }

        void QuitApp(QuitApplicationMessage QuitMessage)
        {
            Application.Quit();
        }

        void GameStateSet(SetGameStateMessage GameStateSetMessage)
        {
            //Save the last state
            g_PreviousGameState = g_GameState;

            // Example: from Gameplay, a request for MainMenu stores Gameplay as previous and
            // broadcasts Old=Gameplay, New=MainMenu. A request for the current state still
            // broadcasts, with Old equal to New.
            g_GameState = GameStateSetMessage.GameState;

            //Fire the state changed message
            GameStateChangedMessage msg = GameMessages.GameStateChangedMessage;

            msg.OldGameState = g_PreviousGameState;
            msg.NewGameState = g_GameState;

            GameMessageManager.Broadcast(msg);
        }


        void ResetExperiance(ResetExperianceMessage ResetExperianceMsg)
        {
            if (m_GameSceneManager.levels.Count == 0)
            {
                Debug.LogError("No levels specified within the Game Scene Manager");

                Application.Quit();
            }

            // Extra scenes go first. Then every object the player has interacted with is destroyed
            // and the player's list emptied, so the new run starts without them.
            m_GameSceneManager.UnloadAllAdditiveScenes();

            foreach(PickupComponent pickup in m_PlayerCharachterController.GetAllInteractedWithObjects())
            {
                GameObject.Destroy(pickup.gameObject);
            }
            m_PlayerCharachterController.ClearAllInteractedWithObjects();



            g_GamePaused = false;
            g_TimePaused = 0;
            g_TimeInGameplay = 0;
            // Statics are written directly, not through Set messages, so no Changed message fires
            // and the FindKey case of GameplaySubstateChanged does not run. The AI lists are
            // rebuilt in ResetExperiance_LevelLoaded instead.
            g_GameState = GameState.Gameplay;
            g_PreviousGameState = GameState.Gameplay;
            g_GameplaySubstate = GameplaySubstates.FindKey; //Start of a new gameplay
            g_PreviousGameplaySubstate = GameplaySubstates.FindKey;
            m_PlayerCharachterController.hasKeyItem = false;
            g_NumberOfResets++;
            
            // Flags are cleared now, although the level-load callback later replaces the list with
            // one sized to the AIs it finds.
            for (int i = 0; i < m_AIsBeenActivated.Count; i++)
            {
                m_AIsBeenActivated[i] = false;
            }
            
            // Moves the player to the stored start with zero rotation. Physics.SyncTransforms
            // below pushes this transform change to the physics engine immediately rather than at
            // the next simulation step.
            m_PlayerCharachterController.gameObject.transform.position = m_playerStartingPosition;
            m_PlayerCharachterController.gameObject.transform.eulerAngles = Vector3.zero;

            //Sync Physics Transforms loaded fron transforms
            Physics.SyncTransforms();

            GameMessageManager.Broadcast(GameMessages.ResetObjectivesMessage);

            var levelLoadMsg = GameMessages.LoadLevelMessage;
            levelLoadMsg.Clear();
            //Could have more than 1 level, always start an experiance with the first level
            levelLoadMsg.Level = m_GameSceneManager.levels[0];

            // The rest of the setup waits for the level: ResetExperiance_LevelLoaded is attached
            // as the load's completion callback.
            levelLoadMsg.callbackFct += ResetExperiance_LevelLoaded;
            GameMessageManager.Broadcast(levelLoadMsg);

            var mouse = GameMessages.MouseActiveMessage;
            mouse.ShowMouse = false;
            GameMessageManager.Broadcast(mouse);
        }

        void ResetExperiance_LevelLoaded()
        {
            //Level loaded. Do our initalization.

            //Ensure that the Player is active.
            var msg = GameMessages.PlayerActiveMessage;
            msg.PlayerActive = true;
            GameMessageManager.Broadcast(msg);

            //Set the game state to be in gameplay
            var stateMsg = GameMessages.SetGameStateMessage;
            // Goes through the message rather than writing g_GameState, so GameStateSet broadcasts
            // GameStateChangedMessage. Because the reset set both values to Gameplay, Old and New
            // are both Gameplay.
            stateMsg.GameState = GameState.Gameplay;
            GameMessageManager.Broadcast(stateMsg);

            // Gathered after the load so AIs in the new scenes are included.
            // FindObjectsSortMode.None leaves their order unspecified, and the flag list gets one
            // false per AI.
            m_AIs = FindObjectsByType<AIController>(FindObjectsSortMode.None).ToList();
            m_AIsBeenActivated = new List<bool>(new bool[m_AIs.Count]);

            if (m_AIs.Count == 0)
            {
                Debug.LogError("No AIs were foudn in scene!");
            }
        }

        #endregion

        #region Event listening + forwarding

        void GameStateChanged(GameStateChangedMessage GameStateChangedMessage)
        {
            
        }
        void GameplaySubstateSet(SetGameplaySubstateMessage GameplaySubstateSetMessage)
        {
            //Save the last state
            g_PreviousGameplaySubstate = g_GameplaySubstate;

            // Same pattern as GameStateSet: the previous substate is saved before being
            // overwritten, and both go out in the Changed message that drives
            // GameplaySubstateChanged.
            g_GameplaySubstate = GameplaySubstateSetMessage.GameplaySubstate;
            //Fire the state changed message
            GameplaySubstateChangedMessage msg = GameMessages.GameplaySubstateChangedMessage;
            msg.OldGameplaySubstate = g_PreviousGameplaySubstate;
            msg.NewGameplaySubstate = g_GameplaySubstate;
            GameMessageManager.Broadcast(msg);
        }

        void GameplaySubstateChanged(GameplaySubstateChangedMessage GameplaySubstateMessage)
        {
            switch (GameplaySubstateMessage.NewGameplaySubstate)
            {
                case GameplaySubstates.None:
                    break;
                case GameplaySubstates.FindKey:
                    // Entering FindKey through a message re-gathers the AIs and clears their
                    // flags, matching the reset callback.
                    m_AIs = FindObjectsByType<AIController>(FindObjectsSortMode.None).ToList();
                    m_AIsBeenActivated = new List<bool>(new bool[m_AIs.Count]);
                    if (m_AIs.Count == 0)
                    {
                        Debug.LogError("No AIs were foudn in scene!");
                    }
                    break;

                case GameplaySubstates.FindingRogueAI:
                    //Random rogue
                    System.Random rng = new System.Random();
                    // Shuffles by giving each AI a random sort key from a freshly seeded
                    // System.Random, then marks only the first one as rogue. An empty list marks
                    // none.
                    m_AIs = m_AIs.OrderBy(a => rng.Next()).ToList();
                    if (m_AIs.Count > 0)
                    {
                        m_AIs[0].SetIsRogueAI(true);
                    }
                    break;

                case GameplaySubstates.CorrectlyIdentified:
                    {
                        // Correct identification immediately requests PostGame through another
                        // SetGameplaySubstateMessage.
                        var command = GameMessages.SetGameplaySubstateMessage;
                        command.GameplaySubstate = GameplaySubstates.PostGame;
                        GameMessageManager.Broadcast(command);
                    }

                    // Advances only while ChooseAnAI is the current objective, so a repeated
                    // message cannot skip later objectives.
                    if (m_ObjectivesManager.IsObjectiveActive((int)ObjectivesManager.GameplayObjectives.ChooseAnAI))
                    {
                        m_ObjectivesManager.progressToNextObjective();
                    }
                    

                    break;
                case GameplaySubstates.InitialInteraction:
    
                    break;
                case GameplaySubstates.IncorrectlyIdentified:
                    break;
                case GameplaySubstates.PostGame:
                    break;

            }

            
        }

        void KeyItemObtained(PickedupKeyItemMessage message)
        {
            // Advances the objective only when PickUpKeyItem is current, but requests
            // InitialInteraction on every pickup message.
            if(m_ObjectivesManager.IsObjectiveActive((int)ObjectivesManager.GameplayObjectives.PickUpKeyItem))
            {
                m_ObjectivesManager.progressToNextObjective();
            }
            var msg = GameMessages.SetGameplaySubstateMessage;
            msg.GameplaySubstate = GameplaySubstates.InitialInteraction;
            GameMessageManager.Broadcast(msg);
        }


        void AIActivatedListener(SetAIActiveMessage aiActivateMessage)
        {
            if (m_AIsBeenActivated.Contains(false))
            {
                //If one of the ais haven't been spoken to yet. * this might not work the same as one or more ids could be spoken to twice
                for (int i = 0; i < m_AIs.Count; i++)
                {
                    // Marks the first AI whose tag equals the message's speakerTag. An unknown tag
                    // marks nothing, and a repeated tag sets an already-true flag.
                    if (aiActivateMessage.speakerTag == m_AIs[i].GetSpeakerTag())
                    {
                        m_AIsBeenActivated[i] = true;
                        break;
                    }
                }
            }

            // Example with AIs A, B and C: activations A, A, B leave C false, and C then clears
            // the last false so FindingRogueAI is requested in InitialInteraction. With no AIs the
            // list is empty, Contains(false) is false, and the first activation triggers it.
            if (g_GameplaySubstate == GameplaySubstates.InitialInteraction && !m_AIsBeenActivated.Contains(false))
            {
                //All AIs have been spoken to! This means that the player should start trying to determine which is the rogue.
                var message = GameMessages.SetGameplaySubstateMessage;
                message.GameplaySubstate = GameplaySubstates.FindingRogueAI;
                GameMessageManager.Broadcast(message);
            }

            // Checked on every activation message, independently of the substate test above.
            if (m_ObjectivesManager.IsObjectiveActive((int)ObjectivesManager.GameplayObjectives.DetermineAIRogue))
            {
                m_ObjectivesManager.progressToNextObjective();
            }
        }




        #endregion


        #region Load Callbacks

        void PauseSceneLoaded(Scene Scene)
        {
            // Callbacks for other scenes are ignored. For the pause scene the handle is stored and
            // the current g_GamePaused applied, so the last toggle made during loading wins.
            if (Scene.name.Equals(m_GameSceneManager.pauseScene))
            {
                m_PauseScene = Scene;
                foreach (GameObject obj in m_PauseScene.GetRootGameObjects())
                {
                    obj.SetActive(g_GamePaused);
                }
            }
        }

        #endregion
    }

}
