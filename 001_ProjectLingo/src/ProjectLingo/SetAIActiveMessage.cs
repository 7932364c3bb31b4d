namespace ProjectLingo {


	/// <summary>
	/// The payload for Info message letting Speaker that the AI has been set active
	/// </summary>
	public class SetAIActiveMessage : GameMessage {

		/// <summary>
		/// Passing in the speaker tag to know which speaker has been activated.
		/// </summary>
		public string speakerTag = "";

		/// <summary>
		/// Empties the tag so the next send must set it again.
		/// </summary>
		public void Clear() {
			speakerTag = "";
		}
	}
}
