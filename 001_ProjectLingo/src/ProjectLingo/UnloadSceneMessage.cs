namespace ProjectLingo {

	/// <summary>
	/// Payload for unloading a scene by name. Names that match no loaded scene are ignored.
	/// </summary>
	public class UnloadSceneMessage : GameMessage {
		
		/// <summary>
		/// Name of the Scene to Unload
		/// </summary>
		public string SceneName;
	}
}
