namespace ProjectLingo {

	/// <summary>
	/// The payload for Info message letting others know that a Speaker started or stopped speaking
	/// </summary>
	public class SpeakerSpeakingChangedMessage : GameMessage {

		/// <summary>
		/// Passing in the speaker tag to know which speaker has made the change.
		/// </summary>
		public string speakerTag = "";

		/// <summary>
		/// Whether the speaker is now speaking
		/// </summary>
		public bool isSpeaking;

		
		/// <summary>
		/// The flag resets to false, meaning not speaking.
		/// </summary>
		public void Clear() {
			speakerTag = "";
			isSpeaking = false;
		}
	}
}
