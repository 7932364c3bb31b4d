using System.Text.RegularExpressions;

/// <summary>G11: each AI sense provoked as a player would, then the timer rules.</summary>
public class SenseTests
{
    /// <summary>Takes the key, walks up to Unit Two and wakes it.</summary>
    const string Wake = Game.Play + "mouse 0 -14\npress e\nseconds 1\nmouse 0 14\nhold w\nseconds 1\nrelease w\nseconds 1\nmouse 0 -10\npress e\n";

    /// <summary>Steps back from Unit Two and picks up the Cube.</summary>
    const string TakeCube = "seconds 2\nhold s\nseconds 1\nrelease s\nseconds 2\nmouse 59.5 -27\npress e\nseconds 0.5\n";

    [Theory]
    [InlineData("seconds 1", @"Good to see you, ALICE, Unit Two is awake\.")]
    [InlineData("seconds 4\nhold s\nseconds 1.5\nrelease s\nseconds 6\nhold leftShift\nhold w\nseconds 1.5", @"Whoa, (1[2-9]|20)\.\d\d metres per second is very fast")]
    [InlineData("hold w\nseconds 1\nrelease w\nseconds 8", @"Only [01]\.\d\d metres between us")]
    [InlineData("seconds 4", @"(You are walking at ([1-9]|1[01])\.\d\d metres per second|It is nice to see you moving about)\.")]
    [InlineData("seconds 12", @"Still there after ([6-9]|\d\d)\.\d\d seconds")]
    [InlineData("seconds 8", @"That is [3-9]\.\d\d seconds of eye contact")]
    [InlineData("seconds 4\nmouse 180 0\nseconds 8", @"Is something more interesting over there\?")]
    [InlineData("seconds 2\nhold s\nseconds 1\nrelease s\nseconds 3\nhold a\nframes 26\nrelease a\nseconds 3\nhold w\nseconds 7.5", @"You have been hiding for [3-9]\.\d\d seconds")]
    [InlineData("seconds 32", @"That is (2\d|3\d)\.\d\d seconds of quiet")]
    [InlineData(TakeCube + "mouse -59.5 27\nhold w\nseconds 1\nrelease w\nseconds 1.5\n"
        + "press e\nseconds 6\nmouse 0 -58\npress e\nseconds 3\nmouse 0 58\nseconds 0.5\npress e\nseconds 4",
        @"Oh, a present, that is very kind\.\n(.*\n)*.*Should I not have kept that\?\n(.*\n)*.*The same gift 2\.00 times")]
    public void EachSenseMakesTheAwakeAISpeakALineOfItsCategory(string commands, string line)
    {
        var o = Game.Run(Wake + commands + "\n");
        Assert.Matches(@"\[speech\] Unit Two: " + line, o);
    }

    [Theory] // a gift carried into the volume is given when dropped there, again when picked up and dropped there; carried out first, it is not
    [InlineData("", "Oh, a present, that is very kind")]
    [InlineData("press e\nseconds 8\nmouse 0 -10\npress e\nseconds 3\n", "The same gift 2.00 times")]
    [InlineData("hold s\nseconds 2\nrelease s\nseconds 1\n", null)]
    public void AGiftCarriedIntoTheVolumeIsGivenWhenDroppedThere(string then, string line)
    {
        var o = Game.Run(Wake + TakeCube + "mouse -59.5 -18\nhold w\nseconds 1.1\nrelease w\nseconds 2\n"
            + then + "press e\nseconds 8\n");
        if (line == null) Assert.DoesNotMatch("Unit Two: (Oh, a present|The same gift)", o);
        else Assert.Contains("[speech] Unit Two: " + line, o);
    }

    [Fact]
    public void ATriggerOnceTimerStopsAndARepeatingOneRestartsWithANewThreshold()
    {
        var o = Game.Run(Wake + "seconds 65\n");
        Assert.Single(Regex.Matches(o, "seconds of eye contact"));
        Assert.Single(Regex.Matches(o, "Still there after"));
        var quiet = Regex.Matches(o, @"That is (\d+\.\d\d) seconds of quiet");
        Assert.Equal(2, quiet.Count);
        Assert.InRange(float.Parse(quiet[1].Groups[1].Value) - float.Parse(quiet[0].Groups[1].Value), 20, 32);
    }

    [Fact]
    public void ATimerStartsAgainWhenItsConditionBreaks()
    {
        // Looking away for 3 s (under the 4-6 s threshold), back, then away again: the count starts from 0.
        var o = Game.Run(Wake + "seconds 14\nmouse 180 0\nseconds 3\nmouse 180 0\nseconds 2\nmouse 180 0\nseconds 3.5\nseconds 5\n");
        Assert.DoesNotContain("more interesting", o.After("seconds 3.5"));
        Assert.Contains("more interesting", o.After("seconds 5"));
    }
}
