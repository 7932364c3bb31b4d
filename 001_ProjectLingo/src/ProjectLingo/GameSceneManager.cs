using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ProjectLingo {

	/// <summary>
	/// Handles the load, unload and level messages, and tracks loaded and active scenes through
	/// SceneManager events.
	/// </summary>
	public class GameSceneManager : MonoBehaviour {

		/// <summary>
		/// The Pause Scene of the application
		/// </summary>
		public string pauseScene;

		/// <summary>
		/// The Loading Screen Scene to swap into the application
		/// </summary>
		public string loadingScreen;

		/// <summary>
		/// The Game's Scenes that will be loaded into the application.  Swap between levels on the main menu by calling load Scene with a new
		/// LevelStructure
		/// </summary>
		[Tooltip("The Main Scene to load upon starting the title")]
		public List<LevelStructure> levels = new List<LevelStructure>();

		[UnityEngine.SerializeField]
		public LevelStructure MainMenuLevelStructure;

		/// <summary>
		/// The collection of scenes currently loaded in the game
		/// </summary>
		public List<Scene> m_LoadedScenes {
			get;
			private set;
		}

		public Scene m_previousActiveScene {
			get;
			private set;
		}

		public Scene m_activeScene {
			get;
			private set;
		}

		/// <summary>
		/// Bool to toggle the Debug statements of this game object.  Mostly used to confirm that this object is working.i.e.
		/// which Scenes are loaded/unloaded. 
		/// </summary>
		public bool ShowSceneManagerDebugInfo;

		/// <summary>
		/// Not referenced in this class.
		/// </summary>
		public static string s_baseScene = "baseScene";

		/// <summary>
		/// The Scene of the root game manager which houses global services like Audio, UI, Input etc.  
		/// Note that this is also the Scene that is first loaded into the game (on main menu) and should never be unloaded.
		/// </summary>
		private Scene m_RootScene;

		/// <summary>
		/// Keeps RegisterListeners from subscribing twice, since it is public and also called from
		/// Start.
		/// </summary>
		private bool m_ListenersRegistered = false;

		/// <summary>
		/// resources for the loading screen
		/// </summary>
		private List<AsyncOperation> LevelLoadingOperations = new List<AsyncOperation>();


		private void Awake() {
			// Created in Awake so the list exists before Start and before any scene event arrives.
			m_LoadedScenes = new List<Scene>();
		}

		// Use this for initialization
		private void Start() {
			// The scene holding this object is added by hand; it was already loaded before the
			// sceneLoaded subscription existed.
			m_LoadedScenes.Add(gameObject.scene); // Add Root Scene
			m_RootScene = gameObject.scene;

			RegisterListeners();
		}

		private void OnDestroy() {
			// Unsubscribes from the static SceneManager events so they do not keep calling a
			// destroyed object.
			SceneManager.sceneLoaded -= SceneLoaded;
			SceneManager.sceneUnloaded -= SceneUnloaded;
			SceneManager.activeSceneChanged -= ActiveSceneChanged;
			GameMessageManager.removeListener<LoadIndividualSceneMessage>(LoadSceneInternal);
			GameMessageManager.removeListener<UnloadSceneMessage>(UnloadSceneInternal);
            GameMessageManager.removeListener<LoadLevelMessage>(LoadLevelListener);
		}

		void OnGUI() {
		}

		private void SceneLoaded(Scene Scene, LoadSceneMode SceneLoadMode) {
			m_LoadedScenes.Add(Scene);
		}

		private void SceneUnloaded(Scene Scene) {
			m_LoadedScenes.Remove(Scene);
		}

		private void ActiveSceneChanged(Scene previousActiveScene, Scene newActiveScene) {

			m_previousActiveScene = previousActiveScene;
			m_activeScene = newActiveScene;
		}

		/// <summary>
		/// loading screen update section
		/// </summary>
		void Update () {

			// Drives the level load. An operation held with allowSceneActivation off stops near
			// progress 0.9 until released, so it is released here; finished operations are
			// removed, which is what the level coroutine's WaitUntil waits for.
			if (LevelLoadingOperations != null && LevelLoadingOperations.Count > 0) //If there is some operation to load
			{
                // Walks backwards so that RemoveAt does not shift entries that have not been
                // visited yet.
                for (int i = LevelLoadingOperations.Count-1; i >= 0; i--) //Iterates the array on an inverted way in orther to safely add/remove elements
                {
                    if (LevelLoadingOperations[i].progress >= 0.9f) //Checks if SceneManager can allow scene activation
                    {
                        LevelLoadingOperations[i].allowSceneActivation = true; //Sets the operation allowActivation variable to true
                    }
                    if (LevelLoadingOperations[i].isDone) //Checks if the current operation is done
                    {
                        LevelLoadingOperations.RemoveAt(i); //Removes the scene index from the array

                    }
                }
			}
		}

		/// <summary>
		/// Interface to all these listener commands to invoke this regardless of being needed earlier or later
		/// </summary>
		public void RegisterListeners() {
			if (m_ListenersRegistered == false) {
				GameMessageManager.AddListener<LoadIndividualSceneMessage>(LoadSceneInternal);
				GameMessageManager.AddListener<UnloadSceneMessage>(UnloadSceneInternal);
				GameMessageManager.AddListener<LoadLevelMessage>(LoadLevelListener);


				SceneManager.sceneLoaded += SceneLoaded;
				SceneManager.sceneUnloaded += SceneUnloaded;
				SceneManager.activeSceneChanged += ActiveSceneChanged;

				m_ListenersRegistered = true;
			}
		}
        private void LoadSceneInternal(LoadIndividualSceneMessage loadSceneMessage) {
			/// Check if we are not force loading and if the scene is not already loaded
			Scene scene = SceneManager.GetSceneByName(loadSceneMessage.SceneName);

			// Loads when no valid, loaded scene has the name, or when ForceLoad is set. Otherwise
			// the existing scene is just made active.
			if (scene.IsValid() == false || scene.isLoaded == false || loadSceneMessage.ForceLoad) {
				
				if (loadSceneMessage.BlockingLoad) {
					// A synchronous load does not finish until the next frame, so the callback
					// waits for the scene's sceneLoaded event.
					SceneManager.LoadScene(loadSceneMessage.SceneName, loadSceneMessage.loadMode);
					if (loadSceneMessage.callbackFct != null) {
						var callback = loadSceneMessage.callbackFct;
						string sceneName = loadSceneMessage.SceneName;
						void OnLoaded(Scene loaded, LoadSceneMode mode) {
							if (loaded.name != sceneName) return;
							SceneManager.sceneLoaded -= OnLoaded;
							callback(loaded);
						}
						SceneManager.sceneLoaded += OnLoaded;

						// Clear only runs when a callback exists, so payloads sent without a
						// callback keep their fields.
						loadSceneMessage.Clear();
					}
				}
				else {
					StartCoroutine(LoadSceneAsyncInternal(loadSceneMessage));
				}
			}
			else {
				SceneManager.SetActiveScene(scene);
				if (loadSceneMessage.callbackFct != null) {
					loadSceneMessage.callbackFct(scene);
					loadSceneMessage.Clear();
				}
			}
		}
        //UniyScenes need to be in the build folder for us to unload the scene and find the scene back
        private void UnloadSceneInternal(UnloadSceneMessage unloadSceneMessage) {
			Scene scene = SceneManager.GetSceneByName(unloadSceneMessage.SceneName);

			if (scene.IsValid()) {
				SceneManager.UnloadSceneAsync(scene);
			}
		}

		/// <summary>
		/// Unload everything additively loaded
		/// </summary>
		public void UnloadAllAdditiveScenes () {
			// Iterates m_LoadedScenes while the unload requests are queued; the list shrinks later
			// through SceneUnloaded.
			foreach (var scene in m_LoadedScenes) {
				if (scene != m_RootScene) {
					SceneManager.UnloadSceneAsync(scene);
				}
			}
		}


		/// <summary>
		/// Function allowing other classes to directly unload a scene.  Better to use the message but this is availible.
		/// </summary>
		/// <param name="SceneName"></param>
		/// <returns></returns>
		public static Scene UnloadScene(string SceneName) {
            //UniyScenes need to be in the build folder for us to unload the scene and find the scene back 
			Scene scene = SceneManager.GetSceneByName(SceneName);

			// Returns the invalid scene unchanged when nothing by that name is loaded.
			if (scene.IsValid() == false) {
				return scene;
			}

			SceneManager.UnloadSceneAsync(scene);

			return scene;
		}

		/// <summary>
		/// Coroutine for a non-blocking single-scene load, with an optional loading screen.
		/// </summary>
		private IEnumerator LoadSceneAsyncInternal (LoadIndividualSceneMessage loadSceneMessage) {
			Scene scene = SceneManager.GetSceneByName(loadSceneMessage.SceneName);
			AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(loadSceneMessage.SceneName, loadSceneMessage.loadMode);
			if (loadSceneMessage.DisplayLoadingScreen == true) {
				// The loading screen is added beside the root scene, which stays loaded. Activation
				// of the target is held back until the loop ends.
				SceneManager.LoadScene(loadingScreen, LoadSceneMode.Additive);
				asyncLoad.allowSceneActivation = false;
			}

			// With activation held back, the operation stops at progress 0.9, so the loop ends
			// there rather than waiting for isDone.
			while (!asyncLoad.isDone && (asyncLoad.allowSceneActivation || asyncLoad.progress < 0.9f)) {

				if (loadSceneMessage.forceWaitForSeconds > 0) {
					// For a positive forceWaitForSeconds, each progress check waits that many
					// seconds, so the load takes at least that long.
					yield return new WaitForSeconds(loadSceneMessage.forceWaitForSeconds);
				}
				else {
					yield return null;
				}
			}

			if (loadSceneMessage.DisplayLoadingScreen == true) {

				SceneManager.UnloadSceneAsync(loadingScreen);

				asyncLoad.allowSceneActivation = true;
			}

			if (loadSceneMessage.callbackFct != null) {
				scene = SceneManager.GetSceneByName(loadSceneMessage.SceneName);
				loadSceneMessage.callbackFct(scene);

				loadSceneMessage.Clear();
			}
		}

		public Scene FindLoadedSceneWithName (string SceneName) {
			return m_LoadedScenes.Find(x => x.name.Equals(SceneName));
		}

		private void LoadLevelListener(LoadLevelMessage LoadLevelMessage) {
			StartCoroutine(LoadLevelInternal(LoadLevelMessage));
		}

		/// <summary>
		/// The loading screen is added first. The main scene and priority scenes load
		/// with activation held back, then the remaining scenes load with activation allowed.
		/// </summary>
		private IEnumerator LoadLevelInternal(LoadLevelMessage LoadLevelMessage) {

			var level = LoadLevelMessage.Level;
			Queue<LevelInfo> PriorityScenes = new Queue<LevelInfo>();
			Queue<LevelInfo> AdditionalScenes = new Queue<LevelInfo>();


			/// Tease apart priority scene loading and processing so it's done first and 
			/// any later additional scene get set to activation once priority scene are fully loaded.
			foreach (var sceneInfo in level.AdditionalScenes) {
				if (sceneInfo.PriorityLoad) {
					PriorityScenes.Enqueue( sceneInfo );
				}
				else {
					AdditionalScenes.Enqueue( sceneInfo );
				}
			}

			// The loading screen is added beside the root scene, which stays loaded, before the
			// level starts loading.
			SceneManager.LoadScene(loadingScreen, LoadSceneMode.Additive);

			/// Loads the main scene of the level async, turns off its activation so it can waited on while other scenes are loading.
            var sceneAsync = SceneManager.LoadSceneAsync(level.MainScene.Name, level.MainScene.LoadSceneMode);
            // Held back so it cannot activate before the priority scenes are ready. Update releases it once progress reaches 0.9.
            sceneAsync.allowSceneActivation = false;
            LevelLoadingOperations.Add(sceneAsync);
			
			/// Loads all the priority scenes and turn off their activation like main so their also waited on.
			while (PriorityScenes.Count > 0) {
				var priorityScene = SceneManager.LoadSceneAsync(PriorityScenes.Dequeue().Name, LoadSceneMode.Additive);
				priorityScene.allowSceneActivation = false;
				LevelLoadingOperations.Add(priorityScene);
			}

			/// Wait for priority scenes to be loaded before going to loading additional scenes
			yield return new WaitUntil(() => LevelLoadingOperations.Count == 0);

			/// Loads the rest of the scenes and allow them to activate as they're loaded 
			while (AdditionalScenes.Count > 0) {
				var additionalScene = SceneManager.LoadSceneAsync(AdditionalScenes.Dequeue().Name, LoadSceneMode.Additive);
				additionalScene.allowSceneActivation = true;
				LevelLoadingOperations.Add(additionalScene);
			}

			/// Wait for all scenes to have finished loading 
			yield return new WaitUntil(() => LevelLoadingOperations.Count == 0);

			/// Unload the walting scene
			SceneManager.UnloadSceneAsync(loadingScreen);

			/// Send back the return function call back
			if (LoadLevelMessage.callbackFct != null) {
				LoadLevelMessage.callbackFct();
			}
			yield return null;
		}
	}

}
