/*
 * Fieldless GameMessage; only its type matters, since broadcasts route by exact type.
 */
namespace ProjectLingo {

	public class GoToMainMenuMessage : GameMessage { }
}
