namespace ProjectLingo {
	/// <summary>
	/// Payload requesting a change to the given gameplay sub-state.
	/// </summary>
	public class SetGameplaySubstateMessage : GameMessage {

		/// <summary>
		/// The gameplay sub-state to change to. Sub-states are specific to the gameplay level.
		/// </summary>
		public GameplaySubstates GameplaySubstate;
	}
}
