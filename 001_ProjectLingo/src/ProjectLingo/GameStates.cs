/*
 * Top-level game states and the substates that Gameplay moves through. None is each enum's
 * default.
 */
namespace ProjectLingo
{ 
    public enum GameState 
    {
        None,
        MainMenu,
        Gameplay,
        Paused,
    }

    public enum GameplaySubstates 
    {
        None,
        FindKey,
        InitialInteraction,
        FindingRogueAI,
        CorrectlyIdentified,
        IncorrectlyIdentified,
        PostGame
    }

}
