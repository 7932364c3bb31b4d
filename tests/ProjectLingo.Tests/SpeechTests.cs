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
        var o = Game.Run(WakeAI2 + "hold s\nseconds 0.4\nrelease s\nseconds 0.5\nstatus\nseconds 7.5\nstatus\nmouse -75 0\nhold w\nseconds 0.4\nrelease w\npress e\nseconds 1\nstatus\n");
        var speaking = o.After("status");
        Assert.Contains("AI2 at (0.00, 0.00, 12.00) active speaking", speaking);
        Assert.True(Values(speaking, "spectrum1")[0] > 1.01f && Values(speaking, "spectrum2")[0] < 1.01f);
        var idle = Values(o.After("status", 2), "AI2 shapes");
        Assert.True(idle[0] > 5 && idle[3] > idle[2], "idle shapes move, the fourth fastest");
        Assert.True(idle[13] + idle[14] + idle[15] > 0.5f, "fresnel leaves black");
        var asleep = o.After("status", 3);
        Assert.Contains("AI2 at (0.00, 0.00, 12.00) dormant\n", asleep);
        Assert.Matches(@"AI2 shapes 0 0 0 0 9\d 0 0 0 0 0 0 0 0 fresnel 1.00 1.00 1.00", asleep);
        Assert.Contains("Display shapes 100 0 ", asleep);
        Assert.DoesNotContain("[speech] Unit Two", o.After("press e\n", 3) + asleep);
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
}
