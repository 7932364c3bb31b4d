namespace ProjectLingo {
	/// <summary>
	/// Shared payload instances. Senders fill a field set, broadcast it and usually call Clear, so
	/// one instance is reused for every send of that message.
	/// </summary>
	public static class GameMessages {

		/// <summary>
		/// Command for a Scene manager to load (additively) a new scene.
		/// Invoke this message command with a LoadIndividualSceneMessage payload containing the SceneName to be loaded
		/// Also used by game services for loading new Scenes
		/// </summary>
		public static LoadIndividualSceneMessage LoadIndividualSceneMessage = new LoadIndividualSceneMessage();

		/// <summary>
		/// Command for a Scene manager to unload (additively) a current scene.
		/// Invoke this message command with a UnloadSceneMessage payload containing the SceneName to be unloaded
		/// </summary>
		public static UnloadSceneMessage UnloadSceneMessage = new UnloadSceneMessage();

		/// <summary>
		/// *Level meaning a collection of scenes intended for a specific experience. AND 2. The state of this structure of multiple scenes
		/// Command for a Scene manager to load a new level. A level is a list of scenes to be loaded additively with a Main Scene parent in which to load all additional scenes too.
		/// Invoke this message command with a LoadLevelMessage payload containing the Level to be loaded
		/// </summary>
		public static LoadLevelMessage LoadLevelMessage = new LoadLevelMessage();

		/// <summary>
		/// Command for any services needed for active mouse control e.g.for the mouse cursor.
		/// Invoke this message command with a DisplayMouse payload containing the Bool on whether to show or hide the mouse
		/// </summary>
		public static DisplayMouseMessage MouseActiveMessage = new DisplayMouseMessage();

		/// <summary>
		/// Command for the game services to set the player's active status in the environment based on a bool from the payload
		/// </summary>
		public static PlayerActiveMessage PlayerActiveMessage = new PlayerActiveMessage();

		/// <summary>
		/// Message for the game services to let others know that a key item was picked up
		/// </summary>
		public static PickedupKeyItemMessage PickedupKeyItemMessage = new PickedupKeyItemMessage();

		/// <summary>
		/// Command for Game Actions telling which interactable is being looked at by the player
		/// </summary>
		public static NewTargetInteractableMessage NewTargetInteractableMessage = new NewTargetInteractableMessage();

		/// <summary>
		/// Command for the game services to let other know that an item picked up by the player
		/// </summary>
		public static ItemPickedUpMessage ItemPickedUpMessage = new ItemPickedUpMessage();

		/// <summary>
		/// Command for the game services to let other know that an item was dropped by the player
		/// </summary>
		public static HeldItemDroppedMessage HeldItemDroppedMessage = new HeldItemDroppedMessage();


		/// <summary>
		/// Command for the game services to set the pausing of the application
		/// </summary>
		public static SetPauseMessage PausedMessage = new SetPauseMessage();

		/// <summary>
		/// Command for the game services to go to the main menu
		/// </summary>
		public static GoToMainMenuMessage GoToMainMenuMessage = new GoToMainMenuMessage();

		/// <summary>
		/// Command for the game services to quit the application
		/// </summary>
		public static QuitApplicationMessage QuitAppMessage = new QuitApplicationMessage();

		/// <summary>
		/// Command for the game services to reset the experience
		/// </summary>
		public static ResetExperianceMessage ResetExperianceMessage = new ResetExperianceMessage();

		/// <summary>
		/// Command that when invoked, sets the new game state and causes a state change to occur.
		/// </summary>
		public static SetGameStateMessage SetGameStateMessage = new SetGameStateMessage();

		/// <summary>
		/// Message that is broadcast by the gamestate manager  when a state change occurs.
		/// </summary>
		public static GameStateChangedMessage GameStateChangedMessage = new GameStateChangedMessage();

		/// <summary>
		/// Command that when invoked, sets the new game sub-state and causes a sub state change to occur.
		/// </summary>
		public static SetGameplaySubstateMessage SetGameplaySubstateMessage = new SetGameplaySubstateMessage();

		/// <summary>
		/// Message that is broadcast by the gameController when a gameplay sub-state change occurs.
		/// </summary>
		public static GameplaySubstateChangedMessage GameplaySubstateChangedMessage = new GameplaySubstateChangedMessage();


		/// <summary>
		/// Command for the game services to lets speakers and thier line handler know that they should speak with thier tag and a list of spoken lines
		/// </summary>
		public static SpeakLinesMessage SpeakLinesMessage = new SpeakLinesMessage();

		/// <summary>
		/// Command sent to lets speaker and thier behaviors know that a sense has been activated
		/// </summary>
		public static SenseActivatedMessage SenseActivatedMessage = new SenseActivatedMessage();

		/// <summary>
		/// Command sent to lets speaker and thier behaviors know that a sense has been deactivated
		/// </summary>
		public static SenseDeActivatedMessage SenseDeActivatedMessage = new SenseDeActivatedMessage();

		/// <summary>
		/// Command sent to lets speaker and thier behaviors know that a sense has been triggered
		/// </summary>
		public static SenseTriggeredMessage SenseTriggeredMessage = new SenseTriggeredMessage();
		
		/// <summary>
		/// Command sent to lets speaker and thier behaviors know that the AI has been Set Active
		/// </summary>
		public static SetAIActiveMessage SetAIActiveMessage = new SetAIActiveMessage();

		/// <summary>
		/// Command sent to lets speaker and thier behaviors know that a the AIs state has change
		/// </summary>
		public static AIStateChangedMessage AIStateChangedMessage = new AIStateChangedMessage();

		/// <summary>
		/// Command sent to lets speaker and thier behaviors know that the speaker started or stopped speaking
		/// </summary>
		public static SpeakerSpeakingChangedMessage SpeakerSpeakingChangedMessage = new SpeakerSpeakingChangedMessage();

		/// <summary>
		/// Command sent to reset the objectives
		/// </summary>
		public static ObjectivesResetMessage ResetObjectivesMessage = new ObjectivesResetMessage();

		/// <summary>
		/// Command sent to update the player to a new objective
		/// </summary>
		public static ObjectivesProgressedMessage ProgressObjectiveMessage = new ObjectivesProgressedMessage();

		/// <summary>
		/// Command sent to clean queue of audio that is currently trying to be played. 
		/// </summary>
		public static KillAudioForSpeakerMessage KillAudioMessage = new KillAudioForSpeakerMessage();

		/// <summary>
		/// Message sent with the text of the objective the player moves on to
		/// </summary>
		public static SubtitleMessage SubtitleMessage = new SubtitleMessage();

		/// <summary>
		/// Message sent when an objective is completed
		/// </summary>
		public static ObjectiveCompletedMessage ObjectiveCompletedMessage = new ObjectiveCompletedMessage();
	}
}
