namespace ProjectLingo {

	/// <summary>
	/// This Message is a command to tell the world what action occured.
	/// Ideally, gameplay scripts should invoke this message on specific events so that the rest of the game doesn't need to know about the game scripts logic.
	/// </summary>
	public class GameplayActionMessage : GameMessage {
		/// <summary>
		/// Built fresh per send via the constructor, unlike the shared payloads in GameMessages.
		/// Payload is untyped, so receivers must know the cast for each GameplayAction.
		/// </summary>
		public GameplayAction GameplayAction;
		public object Payload;

		public GameplayActionMessage(GameplayAction GameplayAction, object Payload = null) {
			this.GameplayAction = GameplayAction;
			this.Payload = Payload;
		}
	}
}
