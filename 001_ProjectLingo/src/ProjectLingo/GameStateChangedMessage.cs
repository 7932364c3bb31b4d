namespace ProjectLingo {
	/// <summary>
	/// Payload broadcast after a state change, with the state before and after it.
	/// </summary>
	public class GameStateChangedMessage : GameMessage {

		/// <summary>
		/// The game state before the change
		/// </summary>
		public GameState OldGameState;

		/// <summary>
		/// The game state after the change
		/// </summary>
		public GameState NewGameState;
	}
}
