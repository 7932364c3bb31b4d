namespace ProjectLingo {
 
	/// <summary>
	/// The payload for Info message letting Speaker that the sense has been activated
	/// </summary>
	public class SenseActivatedMessage : GameMessage {

		/// <summary>
		/// Passing in the speaker tag to know which speaker to activate the sense on.
		/// </summary>
		public string speakerTag = "";

		/// <summary>
		/// Sense that has been activated in the speaker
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
