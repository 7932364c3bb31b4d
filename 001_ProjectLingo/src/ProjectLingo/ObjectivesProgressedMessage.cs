/*
 * Payload carrying one Objective; Clear resets it to null before reuse.
 */
namespace ProjectLingo {

	public class ObjectivesProgressedMessage : GameMessage {

		public Objective newObjective;

		public void Clear() {
			newObjective = null;
		}

	}
}
