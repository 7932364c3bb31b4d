namespace ProjectLingo {

	/// <summary>
	/// Payload that enables or disables the player, set by PlayerActive.
	/// </summary>
	public class PlayerActiveMessage : GameMessage {
		/// <summary>
		/// the bool to flag:
		/// true = the player is active in the game
		/// false = the player is disabled and cant perfor any action
		/// </summary>
		public bool PlayerActive;
	}
}
