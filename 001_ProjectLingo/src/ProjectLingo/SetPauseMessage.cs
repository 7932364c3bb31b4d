namespace ProjectLingo {

	/// <summary>
	/// Payload that pauses the game when Paused is true and resumes it when false.
	/// </summary>
	public class SetPauseMessage : GameMessage {
		/// <summary>
		/// the bool to flag:
		/// true = the game is paused 
		/// false = the game is resumed
		/// </summary>
		public bool Paused;
	}
}
