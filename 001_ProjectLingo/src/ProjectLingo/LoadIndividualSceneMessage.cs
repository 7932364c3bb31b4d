using UnityEngine.SceneManagement;

namespace ProjectLingo {

	/// <summary>
	/// Payload for loading a single scene. Fields persist between sends until Clear resets them to
	/// these defaults.
	/// </summary>
	public class LoadIndividualSceneMessage : GameMessage {

		/// <summary>
		/// Name of the Scene to Load
		/// </summary>
		public string SceneName;
		
		/// <summary>
		/// Mode to load the scene 
		/// </summary>

		public LoadSceneMode loadMode = LoadSceneMode.Additive;
		
		/// <summary>
		/// Used to allow this scene to be loaded even if another instance of the scene is already loaded
		/// </summary>
		public bool ForceLoad = false;
		
		/// <summary>
		/// Used to Block The Scene Loads e.g. LoadScene vs LoadSceneAsync.  This is used to bypasses using a loading screen but it will not contine execution until the scene is loaded
		/// </summary>
		public bool BlockingLoad;

		/// <summary>
		/// Used to show a loading screen while the scene is loading
		/// </summary>
		public bool DisplayLoadingScreen;

		/// <summary>
		/// Change how long the asyncLoad method will wait for before being completed. (In case you are loading a very small scene for testing purposes) 
		/// 0 is the default value
		/// </summary>
		public int forceWaitForSeconds = 0; 
		

		/// <summary>
		/// Function CallBack to pass to the mesage payload to call when the scene had finsihed loading
		/// </summary>
		public delegate void CallbackType(UnityEngine.SceneManagement.Scene loadedScene);
		/// <summary>
		/// Receives the scene once it has loaded. The scene manager calls Clear right after the
		/// callback (for a blocking load, once it has kept the callback), so the payload should not
		/// be read afterwards.
		/// </summary>
		public CallbackType callbackFct = null;

		/// <summary>
		/// Function to clear values on all payload values so that they don't interfere with the next time on use.
		/// </summary>
		public void Clear() {
			callbackFct = null;
			SceneName = "";
			loadMode = LoadSceneMode.Additive;
			ForceLoad = false;
			BlockingLoad = false;
			DisplayLoadingScreen = false;
			forceWaitForSeconds = 0;
		}
	}
}
