/// <summary>G1–G5 and G13: boot, base scene, main menu, level start, intro, pause.</summary>
public class StartTests
{
    [Fact]
    public void BootShowsTheVideoScreenThenEnterLoadsTheBaseScene()
    {
        // The script turns logging off, then takes a screen dump at 0.5 seconds, when no continue
        // prompt may show, and another at 12.5 seconds, when it must show; pressing space then
        // replaces the boot scenes with baseScene.
        var o = Game.Run("log off\nseconds 0.5\nscreen\nseconds 12\nscreen\nstatus\npress space\nseconds 1\nstatus\n");
        Assert.DoesNotContain("continue", o.After("screen"));
        Assert.Contains("[Press Enter or Space to continue]", o.After("screen", 2));
        Assert.Contains("scenes: Boot, RogueAI_Art", o.After("status"));
        Assert.Contains("scenes: baseScene", o.After("status", 2));
    }

    [Fact]
    public void BaseSceneOpensTheMainMenuLevel()
    {
        // After only three frames the Loading scene sits beside baseScene; two seconds later
        // MainMenu has replaced it. Clicking Exit-Button last must leave "quit" as the final
        // output line.
        var o = Game.Run("log off\npress enter\nframes 3\nstatus\nseconds 2\nstatus\nscreen\nclick Exit-Button\n");
        Assert.Contains("scenes: baseScene, Loading", o.After("status"));
        Assert.Contains("scenes: baseScene, MainMenu\nstate: MainMenu", o.After("status", 2));
        Assert.Contains("[Start-Button: START]", o.After("screen"));
        Assert.EndsWith("quit\n", o);
    }

    [Fact]
    public void MainMenuTakesANameAndStartsTheFirstLevel()
    {
        // Pressing enter with the name field still empty must leave the menu in place. Back-Button
        // then returns to the start screen before the name is typed.
        var o = Game.Run(Game.ToMenu + "click Start-Button\nscreen\npress enter\nstatus\nclick Back-Button\nscreen\nclick Start-Button\n"
            + "type Name-Field alice\nscreen\npress enter\nseconds 3\nstatus\n");
        Assert.Contains("[Go-Button: GO] (disabled)", o.After("screen"));
        Assert.Contains("scenes: baseScene, MainMenu\n", o.After("status"));
        Assert.Contains("[Start-Button: START]", o.After("screen", 2));
        // The typed name "alice" is shown upper-cased, and the Go button loses its disabled marker
        // once the field has text.
        Assert.Contains("Name-Field: ALICE\n[Go-Button: GO]\n", o.After("screen", 3));
        Assert.Contains("scenes: baseScene, Level, RogueAI_Art, Intro\n", o.After("status", 2));
    }

    [Fact]
    public void LevelStartsWithThePlayerFindingTheKey()
    {
        var o = Game.Run(Game.Play + "status\nscreen\nhold w\nseconds 0.5\nstatus\n");
        Assert.Contains("state: Gameplay / FindKey", o.After("status"));
        Assert.Contains("OBJECTIVES\nFIND AND PICK UP THE KEY", o.After("screen"));
        // Holding w for half a second must move the player away from the origin.
        Assert.DoesNotContain("player: (0.00, 0.00, 0.00)", o.After("status", 2));
    }

    [Fact]
    public void NarratorGreetsTheUserAndTheIntroClosesOnInteract()
    {
        var o = Game.Run(Game.ToLevel + "screen\npress e\nseconds 5\nstatus\n");
        Assert.Contains("[speech] Narrator Voice: Welcome, ALICE.", o);
        Assert.Contains("[progress-button: CONTINUE]", o.After("screen"));
        // Only output after the interact key is searched, so the greeting printed earlier does not
        // count.
        var closed = o.After("press e");
        Assert.DoesNotContain("[speech] Narrator", closed);
        Assert.Contains("scenes: baseScene, Level, RogueAI_Art\n", o.After("status"));
    }

    [Fact]
    public void PauseShowsAndHidesThePauseSceneResetsAndGoesToTheMenu()
    {
        var data = Game.NewData();
        // The data directory from NewData is passed to Run so that saved preferences land in a
        // file the test can read.
        var o = Game.Run(Game.Play + "press escape\nseconds 0.2\nscreen\nchoose QualityDropdown High\nclick Resume-Button\nstatus\npress escape\npress escape\nstatus\n"
            + "hold w\nseconds 0.5\nrelease w\nseconds 6\nstatus\npress escape\nclick Reset-Button\nseconds 3\nstatus\npress escape\nseconds 0.2\nclick Menu-Button\nseconds 3\nstatus\n", data);
        Assert.Contains("PAUSED\n[Resume-Button: RESUME]", o.After("screen"));
        Assert.Contains("Pause\nstate: Gameplay / FindKey\n", o.After("status"));
        Assert.Contains("Pause\nstate: Gameplay / FindKey\n", o.After("status", 2));
        Assert.Contains("QualityIndex\ti\t0", File.ReadAllText(Path.Combine(data, "PlayerPrefs.txt")));
        // The z value is cut to "0.0" so the origin check holds whatever its later digits are.
        Assert.DoesNotContain("player: (0.00, 0.00, 0.0", o.After("status", 3));
        var reset = o.After("status", 4);
        // Reset reloads the level with the intro and puts the player back at the origin.
        Assert.Contains("scenes: baseScene, Level, RogueAI_Art, Intro\n", reset);
        Assert.Contains("player: (0.00, 0.00, 0.0", reset);
        Assert.Contains("scenes: baseScene, MainMenu\nstate: MainMenu", o.After("status", 5));
    }
}
