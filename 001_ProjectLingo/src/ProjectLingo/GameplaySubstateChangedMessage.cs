namespace ProjectLingo {
	/// <summary>
	/// Payload broadcast after a gameplay sub-state change, with the sub-state before and after it.
	/// </summary>
	public class GameplaySubstateChangedMessage : GameMessage {

		/// <summary>
		/// The gameplay sub-state before the change
		/// </summary>
		public GameplaySubstates OldGameplaySubstate;

		/// <summary>
		/// The gameplay sub-state after the change
		/// </summary>
		public GameplaySubstates NewGameplaySubstate;
	}
}
