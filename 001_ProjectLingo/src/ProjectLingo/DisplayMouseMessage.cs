namespace ProjectLingo {

	/// <summary>
	/// Payload that shows or hides the mouse cursor, set by ShowMouse.
	/// </summary>
	public class DisplayMouseMessage : GameMessage {
		/// <summary>
		/// the bool to flage:
		/// true = the mouse is displayed for the user
		/// false = the mouse is hidden from the user
		/// </summary>
		public bool ShowMouse;
	}
}
