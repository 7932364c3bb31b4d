namespace ProjectLingo {

	/// <summary>
	/// Payload asking the scene manager to replace the current level with Level's main scene and
	/// its additional scenes.
	/// </summary>
	public class LoadLevelMessage : GameMessage {

		/// <summary>
		/// Level to load
		/// </summary>
		public LevelStructure Level;
		
		/// <summary>
		/// Function CallBack to pass to the mesage payload to call when the level has finished loading
		/// </summary>
		public delegate void CallbackType();
		/// <summary>
		/// Called with no arguments after every scene of the level has loaded and the loading
		/// screen is being unloaded.
		/// </summary>
		public CallbackType callbackFct = null;

		/// <summary>
		/// Function to clear values on all payload values so that they don't interfere with the next time on use.
		/// </summary>
		public void Clear() {
			callbackFct = null;
			Level = null;
		}
	}
}
