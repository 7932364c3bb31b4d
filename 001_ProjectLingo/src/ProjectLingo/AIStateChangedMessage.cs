namespace ProjectLingo {

	/// <summary>
	/// The payload for Info message letting Speaker that the AI State change has occurred
	/// </summary>
	public class AIStateChangedMessage : GameMessage {

		/// <summary>
		/// Passing in the speaker tag to know which speaker has made the state change.
		/// </summary>
		public string speakerTag = "";

		/// <summary>
		/// The AI state of the speaker after and before the change
		/// </summary>
		public AIController.AIState NewState;
		/// <summary>
		/// Both states reset to AI_Inactive in Clear.
		/// </summary>
		public AIController.AIState PreviousState;
		
		public void Clear() {
			speakerTag = "";
			NewState = AIController.AIState.AI_Inactive;
			PreviousState = AIController.AIState.AI_Inactive;
		}
	}
}
