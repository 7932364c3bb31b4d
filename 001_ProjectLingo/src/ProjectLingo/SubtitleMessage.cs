namespace ProjectLingo {

	/// <summary>
	/// Payload carrying a line of text to show to the player.
	/// </summary>
	public class SubtitleMessage : GameMessage {

		public string text = "";

		public void clear() {
			text = "";
		}
	}
}
