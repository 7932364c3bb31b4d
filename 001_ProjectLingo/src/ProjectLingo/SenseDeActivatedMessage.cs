namespace ProjectLingo {

	/// <summary>
	/// The payload for Info message letting Speaker that the sense has been deactivated
	/// </summary>
	public class SenseDeActivatedMessage : GameMessage {

		/// <summary>
		/// Passing in the speaker tag to know which speaker to deactivate the sense on.
		/// </summary>
		public string speakerTag = "";

		/// <summary>
		/// Sense that has been deactivated in the speaker
		/// </summary>
		public SenseType Sense;
		
		/// <summary>
		/// Resets to SenseType.None so a reused payload does not carry the previous sense.
		/// </summary>
		public void Clear() {
			speakerTag = "";
			Sense = SenseType.None;
		}
	}
}
