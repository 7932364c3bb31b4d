/*
 * Plays the example level through typed input: holding and releasing keys, moving the mouse in yaw
 * and pitch steps, and pressing E or 1. It then checks the status dump and screen text that
 * Game.Run captures. Routes between the key and the three AI units are built from Move and shared
 * as internal strings that SpeechTests reuses, so changing a timing here affects both sets of
 * tests.
 */
using System.Globalization;
using System.Text.RegularExpressions;

/// <summary>G6–G10, G12 (movement, key, gifts, AIs, the rogue), then the rules they rest on.</summary>
public class GameplayTests
{
    // A move covers 10 m a second held once settled; the player starts at (0,0,0) facing +z.
    static string Move(string key, string seconds) => $"hold {key}\nseconds {seconds}\nrelease {key}\nseconds 5\n";
    /// <summary>
    /// Tilts the view by 14 steps so that the key becomes the target, presses E to take it, then
    /// tilts back.
    /// </summary>
    const string Key = "mouse 0 -14\npress e\nmouse 0 14\n";
    static readonly string ToAI1 = Move("a", "0.6") + Move("w", "0.75") + "mouse 0 -9\nmouse 0 -1\n";
    /// <summary>
    /// Each pair is an exact reverse, with the same keys and times in opposite directions, so
    /// AI1ToAI2 followed by AI2ToAI1 ends where it began.
    /// </summary>
    internal static readonly string AI1ToAI2 = Move("d", "0.6") + Move("w", "0.15"), AI2ToAI1 = Move("a", "0.6") + Move("s", "0.15");
    internal static readonly string AI2ToAI3 = Move("d", "0.6") + Move("s", "0.15"), AI3ToAI2 = Move("a", "0.6") + Move("w", "0.15");
    /// <summary>
    /// Takes the key and wakes AI1, AI2 and AI3 in that order, which the rogue search needs before
    /// any guess counts.
    /// </summary>
    internal static readonly string Awake = Key + ToAI1 + "press e\nseconds 3\n" + AI1ToAI2 + "press e\nseconds 3\n" + AI2ToAI3 + "press e\nseconds 3\n";
    const string Guess = "press 1\nseconds 2\nstatus\nscreen\n";

    /// <summary>
    /// Reads the three signed numbers after "player: (" using the invariant culture. When a status
    /// has no such line, the groups are empty and float.Parse throws.
    /// </summary>
    static float[] Player(string status)
    {
        var m = Regex.Match(status, @"player: \(([-\d.]+), ([-\d.]+), ([-\d.]+)\)");
        return new[] { 1, 2, 3 }.Select(i => float.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture)).ToArray();
    }

    [Fact]
    public void PlayerWalksSprintsCrouchesJumpsAndLooks()
    {
        var o = Game.Run(Game.Play + "hold a\nseconds 1\nstatus\nrelease a\nseconds 5\nstatus\nhold leftShift\nhold d\nseconds 1\nstatus\n"
            + "release d\nrelease leftShift\nseconds 5\nstatus\npress c\nhold a\nseconds 1\nstatus\nrelease a\npress c\nseconds 5\n"
            + "press space\nframes 20\nstatus\nseconds 2\nstatus\nmouse 90 0\nmouse 0 30\nstatus\n");
        float X(int n) => Player(o.After("status", n))[0];
        // Walk is the leftward distance of the first held second, sprint is the rightward distance
        // with shift held, and crouch is the leftward distance while crouched. The ratios check
        // that sprint is about double the walk and crouch about half.
        float walk = -X(1), sprint = X(3) - X(2), crouch = X(4) - X(5);
        Assert.InRange(walk, 3f, 4.5f);
        Assert.InRange(sprint / walk, 1.9f, 2.1f);
        Assert.InRange(crouch / walk, 0.4f, 0.6f);
        // Twenty frames after space the player is mid-jump at a height between 1 and 3, and two
        // seconds later is back on the floor.
        Assert.InRange(Player(o.After("status", 6))[1], 1f, 3f);
        Assert.Equal(0f, Player(o.After("status", 7))[1], 0.01f);
        // The reported pitch moves opposite to the vertical mouse step, so mouse 0 30 reads as
        // pitch -30.
        Assert.Contains("yaw 90 pitch -30", o.After("status", 8));
    }

    [Fact]
    public void LookingAtTheKeyShowsItsTooltipAndEPicksItUp()
    {
        var o = Game.Run(Game.Play + "status\nscreen\nmouse 0 -14\nstatus\nscreen\npress e\nseconds 3\nstatus\nscreen\n");
        Assert.Contains("Pedestal pillar depths 1.00 1.00 1.00", o.After("status"));
        Assert.DoesNotContain("[reticule active]", o.After("screen"));
        Assert.Contains("target Key", o.After("status", 2));
        Assert.Contains("PICK UP.\nE\n[reticule active]", o.After("screen", 2));
        // Taking the key moves the state on and lowers all three pillars from depth 1 to 0.
        Assert.Matches(@"state: Gameplay / InitialInteraction\n.* key True [^\n]*\n  Cube(.|\n)*pillar depths 0.00 0.00 0.00", o.After("status", 3));
        Assert.Contains("OBJECTIVES\nACTIVATE AN AI UNIT\n", o.After("screen", 3));
    }

    [Fact]
    public void CarriedGiftsGetNewRemovedAndRepeatAnswers()
    {
        var o = Game.Run(Game.Play + Key + "mouse -45 -31\npress e\nseconds 0.5\nstatus\nscreen\nmouse 45 31\n" + ToAI1 + "press e\nseconds 4\nstatus\nseconds 6\n"
            + "mouse 0 -52\npress e\nseconds 3\nmouse 0 51\nmouse 0 1\nseconds 0.5\nstatus\npress e\nseconds 3\nstatus\n");
        Assert.Matches(@"holding Sphere(.|\n)*Sphere at \(-0.58, 1.04, 0.58\)", o.After("status"));
        Assert.Contains("DROP SPHERE\nE", o.After("screen"));
        // The first drop beside AI1 counts as a gift. Picking the sphere back up draws the
        // taking-back line, and dropping it again draws the count 2.00.
        Assert.Contains("Unit One: A gift for me, thank you.", o.After("seconds 4"));
        Assert.Contains("Sphere at (-6.00, 0.20, 8.45)", o.After("status", 2));
        Assert.Contains("Unit One: Oh, you are taking it back.", o.After("seconds 3", 2));
        Assert.Contains("holding Sphere", o.After("status", 3));
        Assert.Contains("Unit One: You have given me this gift 2.00 times now.", o.After("seconds 3", 3));
        Assert.Contains("holding - target AI1", o.After("status", 4));
    }

    [Fact]
    public void AIsWakeWithTheKeyOneAtATimeUntilTheRogueSearch()
    {
        // The first visit has no key, so E leaves AI1 dormant. The next moves undo ToAI1, with a
        // tilt of 10 and reversed walks, before the key is fetched and AI1 is reached again.
        var o = Game.Run(Game.Play + ToAI1 + "screen\npress e\nstatus\nmouse 0 10\n" + Move("s", "0.75") + Move("d", "0.6") + Key + ToAI1 + "screen\npress e\nseconds 3\nstatus\n"
            + AI1ToAI2 + "press e\nseconds 3\nstatus\n" + AI2ToAI3 + "press e\nseconds 1\nstatus\nscreen\n");
        Assert.Contains("MISSING KEY ITEM\n---", o.After("screen"));
        Assert.Contains("AI1 at (-6.00, 0.00, 10.00) dormant", o.After("status"));
        Assert.Contains("ACTIVATE AI\nE\n[reticule active]", o.After("screen", 2));
        Assert.Contains("AI1 at (-6.00, 0.00, 10.00) active", o.After("status", 2));
        // Waking AI2 sends AI1 back to dormant.
        Assert.Matches(@"InitialInteraction\n(.|\n)*AI1 at \(-6.00, 0.00, 10.00\) dormant\n  AI2 at \(0.00, 0.00, 12.00\) active", o.After("status", 3));
        Assert.Contains("state: Gameplay / FindingRogueAI", o.After("status", 4));
        Assert.Contains("SELECT AS ROGUE AI\n1", o.After("screen", 3));
    }

    [Fact]
    public void OneOnAWrongAISearchesOnAndOnTheRogueResets()
    {
        var voices = new[] { "Unit Three", "Unit Two", "Unit One" };
        string o;
        int wrong;
        // The rogue is random: run until the first guess (AI3) is wrong.
        for (int run = 0; ; run++)
        {
            // The rogue is random, so the run repeats up to 8 times until the first guess, on AI3,
            // is wrong. The guesses go AI3, AI2, AI1, matching the order of voices.
            o = Game.Run(Game.Play + Awake + Guess + AI3ToAI2 + "press e\nseconds 3\n" + Guess + AI2ToAI1 + "press e\nseconds 3\n" + Guess + "seconds 30\nstatus\n");
            // Wrong counts the leading statuses that are still in FindingRogueAI. If all 8 runs
            // guess right at once, it stays 0 and the range check fails.
            wrong = Enumerable.Range(1, 3).TakeWhile(n => o.After("status", n).Contains("state: Gameplay / FindingRogueAI")).Count();
            if (wrong > 0 || run == 7) break;
        }
        // ToMenu inside Game.Play already holds one "seconds 2", so the wait of the n-th guess is
        // the (n + 1)-th one. Answer joins the output of the press with the output of that wait.
        string Answer(int n) => o.After("press 1", n) + o.After("seconds 2", n + 1);
        Assert.InRange(wrong, 1, 2);
        for (int n = 1; n <= wrong; n++)
            Assert.Contains("[speech] " + voices[n - 1] + ": ", Answer(n));
        // The unit that answers the first correct guess uses the typed name alice, shown in upper
        // case.
        Assert.Matches(@"\[speech\] " + voices[wrong] + ": .*ALICE", Answer(wrong + 1));
        Assert.Contains("state: Gameplay / PostGame", o.After("status", wrong + 1));
        Assert.Contains("WAIT FOR THE SYSTEM RESET", o.After("screen", wrong + 1));
        Assert.Matches(@"\[speech\] " + voices[wrong] + ": (Reset me|Everything resets|Reset the room)", o);
        // The fourth status follows the 30 s wait, by which time the level is back in FindKey with
        // the key, the pillars and the player at their starting places.
        var reset = o.After("status", 4);
        Assert.Matches(@"state: Gameplay / FindKey\n.* key False [^\n]*\n  Key at \(0.00, 1.00, 4.00\)(.|\n)*pillar depths 1.00 1.00 1.00", reset);
        Assert.All(Player(reset), v => Assert.Equal(0f, v, 0.01f));
    }

    [Fact]
    public void RogueSearchWaitsForEveryAIObjectiveMovesOnce()
    {
        var o = Game.Run(Game.Play + Key + ToAI1 + "press e\nseconds 3\npress 1\nseconds 1\nstatus\n" + AI1ToAI2 + "press e\nseconds 3\n"
            + AI2ToAI1 + "press e\nseconds 3\nstatus\nscreen\n" + AI1ToAI2 + AI2ToAI3 + "press e\nseconds 1\nstatus\n");
        // Pressing 1 while only AI1 is awake leaves the state in InitialInteraction and draws no
        // rogue reply.
        Assert.Contains("state: Gameplay / InitialInteraction", o.After("status"));
        Assert.DoesNotMatch("[Nn]ot me|found me", o.After("press 1"));
        Assert.Matches(@"InitialInteraction\n(.|\n)*AI1 at \(-6.00, 0.00, 10.00\) active.*\n  AI2 at \(0.00, 0.00, 12.00\) dormant", o.After("status", 2));
        Assert.Contains("OBJECTIVES\nIDENTIFY THE ROGUE AI\n", o.After("screen"));
        Assert.Contains("state: Gameplay / FindingRogueAI", o.After("status", 3));
    }

    [Fact]
    public void DropWaitsForTheCarryTimerAndBobbingStops()
    {
        // The second E straight after the pickup comes too soon to drop, so the cube is still
        // held. After 0.5 s and turning back, E drops it, and it comes to rest at height 0.20 near
        // the player.
        var o = Game.Run(Game.Play + "mouse 45 -31\npress e\npress e\nstatus\nseconds 0.5\nmouse -44 30\nmouse -1 1\npress e\nseconds 2\nstatus\n");
        Assert.Contains("holding Cube", o.After("status"));
        Assert.Matches(@"holding -(.|\n)*Cube at \(-?0\.\d\d, 0\.20, 1\.\d\d\)", o.After("status", 2));
    }

    [Fact]
    public void APickupThatIsNoGiftDrawsNoAnswer()
    {
        // The ball is carried to AI1 and dropped there with E, landing near it, yet no line that
        // follows mentions a gift.
        var o = Game.Run(Game.Play + Key + "mouse 153 -39\npress e\nmouse -152 38\nmouse -1 1\nstatus\n" + ToAI1 + "press e\nseconds 4\nstatus\n");
        Assert.Contains("holding Ball", o.After("status"));
        Assert.Matches(@"Ball at \(-6\.\d\d, 0\.20, [89]\.\d\d\)", o.After("status", 2));
        Assert.DoesNotContain("gift", o.After("seconds 4"));
    }
}
