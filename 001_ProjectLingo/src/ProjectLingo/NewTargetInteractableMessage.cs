/*
 * Payload holding one IInteractable; Clear nulls it before the shared instance is reused.
 */
namespace ProjectLingo {

	public class NewTargetInteractableMessage : GameMessage {


		public IInteractable Interactable;

		public void Clear() {
			Interactable = null;
		}
	}
}
