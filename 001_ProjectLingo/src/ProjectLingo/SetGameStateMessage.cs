namespace ProjectLingo
{
	/// <summary>
	/// Payload requesting a change to the given GameState.
	/// </summary>
	public class SetGameStateMessage : GameMessage
	{

		/// <summary>
		/// The game state to change to
		/// </summary>
		public GameState GameState;
	}
}
