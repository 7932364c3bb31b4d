namespace ProjectLingo {

	/// <summary>
	/// Message sent to shut down audio coroutines for the speakers in the scene
	/// </summary>
	public class KillAudioForSpeakerMessage : GameMessage { 

		/// <summary>
		/// Passing in the speaker tag to know which speaker to shut down the audio for.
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
