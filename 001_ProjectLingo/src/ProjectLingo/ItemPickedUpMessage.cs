using UnityEngine;

namespace ProjectLingo {

	/// <summary>
	/// The payload for Info message letting other systems know that an item has been picked up
	/// </summary>
	public class ItemPickedUpMessage : GameMessage { 

		/// <summary>
		/// The object that was picked up. Clear resets it to null so a reused payload does not keep
		/// the object referenced.
		/// </summary>
		public GameObject PickedUpItem;

		public void Clear() {
			PickedUpItem = null;
		}
	}
}
