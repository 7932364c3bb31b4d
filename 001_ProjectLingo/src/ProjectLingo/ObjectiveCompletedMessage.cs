namespace ProjectLingo {

	/// <summary>
	/// Carries no data; receiving the message is the whole signal.
	/// </summary>
	public class ObjectiveCompletedMessage : GameMessage { }
}
