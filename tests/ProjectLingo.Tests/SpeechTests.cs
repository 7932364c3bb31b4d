using System.Globalization;
using System.Text.RegularExpressions;

/// <summary>G14–G16 and G18: speech, dialogue, visualisation and actor mapping, through the example's level.</summary>
public class SpeechTests
{
    const string WakeAI2 = Game.Play + "mouse 0 -20\nhold w\nseconds 0.3\nrelease w\nseconds 0.5\npress e\nmouse 0 10\nhold w\nseconds 1.0\nrelease w\nseconds 0.5\npress e\n";

    static int Count(string o, string text) => Regex.Matches(o, Regex.Escape(text)).Count;

    /// <summary>The numbers after "NAME shapes" (blend shape weights, then fresnel r g b) or "NAME" (spectrum average) in a status.</summary>
    static float[] Values(string status, string name) =>
        Regex.Match(status, "  " + name + " ([^\n]*)").Groups[1].Value.Split(' ').Where(s => float.TryParse(s, CultureInfo.InvariantCulture, out _))
            .Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();

    [Fact] // G14, G15: SimpleConversation, the segment curves, speaking until the queue drains, the finished callback
    public void ConversationSpeaksItsLinesInTurnWithTheirCurvesAndPlaysAgain()
    {
        var o = Game.Run(Game.Play + "log on\nsend OtherSpeaker StartConversation\nlog off\nstatus\nseconds 4\nstatus\nsend OtherSpeaker StartConversation\nseconds 5\n");
        Assert.Contains("Input created: Basic Voice (XL, Suggestion): \"Did you see the new visitor?\" [HAPPY]; speed (0, 1.2); loudness (0, 1)", o);
        Assert.Contains("BasicSpeaker at (-13.00, 0.00, -4.00) speaking", o.After("status"));
        Assert.Contains("[speech] Other Voice: I did, they keep pressing buttons.", o.After("seconds 4"));
        Assert.Contains("BasicSpeaker at (-13.00, 0.00, -4.00)\n", o.After("status", 2));
        Assert.Equal(2, Count(o, "[speech] Basic Voice: Did you see the new visitor?"));
        Assert.Equal(2, Count(o, "[speech] Other Voice: I did, they keep pressing buttons."));
    }

    [Fact] // G14: Insert switches the backend of the shared synthesis settings
    public void InsertSwitchesTheBackend()
    {
        var o = Game.Run(Game.Play + "log on\npress delete\npress insert\npress delete\n");
        var first = Regex.Match(o.After("press delete"), "Starting synth on (\\w+)").Groups[1].Value;
        var second = Regex.Match(o.After("press delete", 2), "Starting synth on (\\w+)").Groups[1].Value;
        Assert.NotEqual("", first);
        Assert.Equal(first == "CPU" ? "GPUCompute" : "CPU", second);
    }

    [Fact] // G15: SpeakerInteractable through DialogueManager (one line at a time, missing data, unknown id), BasicInteractable's two branches
    public void InteractablesSpeakTheirLinesOneAtATime()
    {
        var o = Game.Run(Game.Play + "mouse -107 -15\nhold w\nseconds 1.8\nrelease w\npress e\nseconds 9\nmouse -68 0\npress e\nseconds 1\npress e\n");
        Assert.Contains("[speech] Basic Voice: Hello there, welcome to the observation room.", o.After("press e\n"));
        Assert.DoesNotContain("Is your name", o.After("press e\n"));
        Assert.Contains("[speech] Basic Voice: Is your name Warning - missing Custom Data?\n[speech] Basic Voice: No entry.", o.After("seconds 9"));
        Assert.Contains("[speech] Other Voice: No no no! you are pushing it wrong! Why must you do this to us.\n[speech] Other Voice: en sån dåre!", o.After("press e\n", 2));
        Assert.Contains("[speech] Basic Voice: Could you please stop pressing that button. STOP THAT!", o.After("press e\n", 3));
    }

    [Fact] // G16 (and G14's kill): emotion blend shapes and fresnel, the inactive pose, spectrum scales, BlendShapeController
    public void AIFaceAndSpectrumFollowItsSpeech()
    {
        var o = Game.Run(WakeAI2 + "hold s\nseconds 0.4\nrelease s\nseconds 0.5\nstatus\nseconds 11.5\nstatus\nmouse -75 0\nhold w\nseconds 0.4\nrelease w\npress e\nseconds 1\nstatus\n");
        var speaking = o.After("status");
        Assert.Contains("AI2 at (0.00, 0.00, 12.00) active speaking", speaking);
        Assert.True(Values(speaking, "spectrum1")[0] > 1.01f && Values(speaking, "spectrum2")[0] < 1.01f);
        var idle = Values(o.After("status", 2), "AI2 shapes");
        Assert.True(idle[0] > 5 && idle[3] > idle[2], "idle shapes move, the fourth fastest");
        Assert.Equal(0, idle[4]); // the woken unit has left its dormant pose
        Assert.True(idle[13] + idle[14] + idle[15] > 0.5f, "fresnel leaves black");
        var asleep = o.After("status", 3);
        Assert.Contains("AI2 at (0.00, 0.00, 12.00) dormant\n", asleep);
        Assert.Matches(@"AI2 shapes 0 0 0 0 9\d 0 0 0 0 0 0 0 0 fresnel 1.00 1.00 1.00", asleep);
        Assert.Contains("Display shapes 30 0 ", asleep); // its weights held, not added again each frame
        Assert.DoesNotContain("[speech] Unit Two", o.After("press e\n", 3) + asleep);
    }

    [Fact] // G14, G15: waking AI1 while AI2 speaks silences AI2 at once; closing the intro drops the narrator's queued lines
    public void KillAudioStopsTheLineAndDropsTheQueue()
    {
        var o = Game.Run(WakeAI2 + "seconds 0.3\nstatus\nmouse -105 0\nhold w\nseconds 0.8\nrelease w\npress e\nframes 2\nstatus\nseconds 40\n");
        Assert.Contains("AI2 at (0.00, 0.00, 12.00) active speaking", o.After("status"));
        Assert.Contains("AI1 at (-6.00, 0.00, 10.00) active speaking\n  AI2 at (0.00, 0.00, 12.00) dormant\n", o.After("status", 2));
        Assert.DoesNotContain("[speech] Unit Two", o.After("press e\n", 3) + o.After("seconds 40"));
        Assert.Contains("[speech] Narrator Voice: Welcome, ALICE.", o);
        Assert.DoesNotContain("Objectives:", o);
    }

    [Fact] // G16: the solved AI takes the inactive pose and white fresnel; its shuffled solved scales reach its spectrum array
    public void SolvedAIShowsTheInactivePoseAndSolvedScales()
    {
        const string Guess = "press 1\nseconds 8\nstatus\n";
        var o = Game.Run(Game.Play + GameplayTests.Awake + Guess + GameplayTests.AI3ToAI2 + "press e\nseconds 3\n" + Guess + GameplayTests.AI2ToAI1 + "press e\nseconds 3\n" + Guess);
        int n = Enumerable.Range(1, 3).First(n => o.After("status", n).Contains("PostGame")), ai = 4 - n;
        Assert.Contains($"AI{ai} shapes 0 0 0 0 100 0 0 0 0 0 0 0 0 fresnel 1.00 1.00 1.00", o.After("status", n));
        Assert.True(Values(o.After("status", n), "spectrum" + (ai - 1))[0] > 2);
    }

    [Fact] // G15: a category with no lines gives the error entry, so a guess on an AI whose dialogue lacks its lines is logged
    public void AGuessCategoryMissingFromTheDataGivesTheErrorEntry()
    {
        var bin = Game.NewData();
        foreach (var f in Directory.GetFiles(AppContext.BaseDirectory, "*", SearchOption.AllDirectories))
        {
            var to = Path.Combine(bin, Path.GetRelativePath(AppContext.BaseDirectory, f));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            if (f.EndsWith(".json")) File.WriteAllText(to, File.ReadAllText(f).Replace("\"Guess", "\"Old"));
            else File.Copy(f, to);
        }
        var o = Game.Run(Game.Play + GameplayTests.Awake + "log on\npress 1\n", null, bin);
        Assert.Matches("no lines found for (Inc|C)orrectGuess Category", o.After("press 1"));
    }

    [Fact] // G18: ActorPreloader preloads every speaker; a tier without an asset falls back to a lower one
    public void ActorsArePreloadedAndALowTierFallsBack()
    {
        var o = Game.Run(Game.ToMenu + "click Start-Button\ntype Name-Field alice\nlog on\nclick Go-Button\nseconds 3\nlog off\nclick progress-button\npress escape\nseconds 0.2\n"
            + "choose QualityDropdown Low\nclick Resume-Button\nlog on\nsend OtherSpeaker StartConversation\n");
        foreach (var actor in new[] { "Narrator Voice", "Unit One", "Unit Two", "Unit Three" })
            Assert.Contains($"Preload success = True, actor: {actor}, ModuleType: XL", o);
        Assert.Contains("Input created: Basic Voice (XL,", o.After("send"));
    }

    [Fact] // G15: both line solvers, asked of a dialogue database as a caller would (nothing in the game holds one)
    public void LineSolversGiveACategorysLinesOrTheirOwn()
    {
        var db = UnityEngine.Resources.Load<ProjectLingo.DialogueDB>("Dialogue/AI1");
        var byCategory = UnityEngine.ScriptableObject.CreateInstance<ProjectLingo.DialogueLineSolver_Category>();
        byCategory.category = "PlayerWalk";
        Assert.Equal(new[] { 3, 4 }, byCategory.GetLines(db));
        byCategory.category = "NoSuchCategory";
        Assert.Empty(byCategory.GetLines(db));
        var byIds = UnityEngine.ScriptableObject.CreateInstance<ProjectLingo.DialogueLineSolver_LineIDs>();
        byIds.lineIDs.Add(99);
        Assert.Equal(new[] { 99 }, byIds.GetLines(db));
    }
}
