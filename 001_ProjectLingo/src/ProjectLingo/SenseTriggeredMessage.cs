namespace ProjectLingo {

	/// <summary>
	/// The payload for Info message letting Speaker that the sense has been triggered
	/// </summary>
	public class SenseTriggeredMessage : GameMessage {

		/// <summary>
		/// Passing in the speaker tag to know which speaker has the sense triggered.
		/// </summary>
		public string speakerTag = "";

		/// <summary>
		/// Sense that has been triggered in the speaker
		/// </summary>
		public SenseType Sense;
		
		/// <summary>
		/// The magnitude of the sense being triggered. 
		/// </summary>
		public float SenseMagnitude;
		
		/// <summary>
		/// The magnitude is reset to 0 along with the tag and sense.
		/// </summary>
		public void Clear() {
			speakerTag = "";
			Sense = SenseType.None;
			SenseMagnitude = 0f;
		}
	}
}
