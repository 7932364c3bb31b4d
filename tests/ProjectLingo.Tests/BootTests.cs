/*
 * Runs the example game as a separate process through Game.Run, feeds it typed commands, and
 * checks its output and the PlayerPrefs.txt it leaves in the data directory. The tests cover the
 * startup benchmark, its settings file, the test keys, retesting, rendering time and the quality
 * level. When two runs share one data directory, the second sees what the first stored, while a
 * fresh directory makes a first run. Two tests instead build components in this process and call
 * them directly.
 */
using System.Reflection;
using Lingotion.Thespeon.Engine;
using ProjectLingo;
using UnityEngine;

/// <summary>G17 and G19: benchmark, video, settings file, keys, retest, rendering time, quality level, canvas stack.</summary>
public class BootTests
{
    /// <summary>
    /// Stored prefs appear one per line as a name, a type letter and a value separated by tabs, and
    /// the expected strings match that layout.
    /// </summary>
    static string Prefs(string data) => File.ReadAllText(Path.Combine(data, "PlayerPrefs.txt"));

    /// <summary>A copy of the game whose StreamingAssets hold the given BenchmarkSettings.json, as a user would edit a built game.</summary>
    static string WithSettings(string json)
    {
        // Copies the whole test output directory into a new temporary one, so the game runs from
        // there with its own settings file and the test's files stay untouched. Because the
        // directory is new, File.Copy never meets an existing file.
        var bin = Game.NewData();
        foreach (var f in Directory.GetFiles(AppContext.BaseDirectory, "*", SearchOption.AllDirectories))
        {
            var to = Path.Combine(bin, Path.GetRelativePath(AppContext.BaseDirectory, f));
            Directory.CreateDirectory(Path.GetDirectoryName(to)!);
            File.Copy(f, to);
        }
        File.WriteAllText(Path.Combine(bin, "Assets", "StreamingAssets", "BenchmarkSettings.json"), json);
        return bin;
    }

    [Fact]
    public void FirstRunMeasuresStoresAppliesAndPlaysTheVideo()
    {
        var data = Game.NewData();
        // A fresh data directory means nothing is stored, so both levels are measured. The chosen
        // level 1 is then written together with a target frame time of 1/60 s.
        var o = Game.Run("seconds 12\nscreen\nstatus\n", data);
        Assert.Contains("Testing FPS on High\nFPS: 61", o);
        Assert.Contains("Testing FPS on Low\nFPS: 61", o);
        Assert.Contains("Inference on CPU Took", o);
        Assert.Contains("Inference on GPU Took", o);
        Assert.Contains("[Press Enter or Space to continue]\nFPS High: 61 (0.0003), FPS Low: 61 (0.0003), Quality Level: 1", o.After("screen"));
        Assert.Contains("quality Low: HighQualityEffects off", o.After("status"));
        Assert.Contains("QualityIndex\ti\t1\nTargetFrameTime\tf\t0.016666668\nTargetBudgetTime\tf\t0.00027322583\n", Prefs(data));
        Assert.Contains("BackendType\ti\t", Prefs(data));
    }

    [Fact]
    public void SettingsFileLetsALaterRunApplyStoredValuesOrSkipTheScene()
    {
        var data = Game.NewData();
        var bin = WithSettings("{\"AlwaysBench\": false, \"Verbosity\": 4}");
        // The first run stores its measurements, and the second run, with AlwaysBench false, loads
        // them instead of benchmarking again.
        Game.Run("seconds 12\n", data, bin);
        var o = Game.Run("seconds 2\nscreen\nstatus\n", data, bin);
        Assert.Contains("Setting verbosity to Detailed", o);
        Assert.Contains("Loading values: Quality: 1", o);
        Assert.DoesNotContain("Starting bench", o);
        Assert.Contains("[Press Enter or Space to continue]\nTargetFrameTime: 0.0167, TargetBudgetTime: 0.0003", o.After("screen"));
        Assert.Contains("quality Low: HighQualityEffects off", o.After("status"));
        File.WriteAllText(Path.Combine(bin, "Assets", "StreamingAssets", "BenchmarkSettings.json"), "{\"SkipBenchmarkScene\": true}");
        // Run creates a fresh data directory when it is given null, so this run has nothing stored
        // and only the skip flag decides which scenes load.
        Assert.Contains("scenes: baseScene, MainMenu\n", Game.Run("log off\nseconds 12\nstatus\n", null, bin)); // no benchmark art or bench left running
    }

    [Fact]
    public void HomeDeleteAndEndChangeTheTestSynthesis()
    {
        // No data directory is passed, so this run starts fresh. After with a count of 2 picks the
        // second delete and the second 25 s wait, which come after home, where scheduling and the
        // target frame rate differ from their values after end.
        var o = Game.Run("seconds 9\npress end\npress delete\nseconds 25\npress home\npress delete\nseconds 25\n");
        var first = o.After("press delete");
        Assert.Contains("AdaptiveScheduling: True", first);
        Assert.Contains("[speech] loading Corvin Ashdale (L)", first);
        Assert.Contains("TargetFrameRate: -1", o.After("seconds 25"));
        Assert.Contains("AdaptiveScheduling: False", o.After("press delete", 2));
        Assert.Contains("TargetFrameRate: 60", o.After("seconds 25", 2));
    }

    [Fact]
    public void RetestMeasuresAgain()
    {
        var data = Game.NewData();
        // Right after Retest the screen shows no continue prompt and the level is High while
        // measuring. Eleven seconds later the prompt is back and level 1 is stored again.
        var o = Game.Run("log off\nseconds 9\nclick Retest-Button\nscreen\nstatus\nseconds 11\nscreen\n", data);
        Assert.DoesNotContain("continue", o.After("screen"));
        Assert.Contains("quality High", o.After("status"));
        Assert.Contains("[Press Enter or Space to continue]", o.After("screen", 2));
        Assert.Contains("QualityIndex\ti\t1", Prefs(data));
    }

    [Fact]
    public void BenchmarkingRenderingLogsTheTimeFor120Frames()
    {
        // The game starts directly in the benchmark scene. After 119 frames its art scene is
        // loaded as well, and two more frames pass the 120th frame, where the time is logged.
        var o = Game.Run("frames 119\nstatus\nframes 2\n", scene: "BenchmarkRendering");
        Assert.Contains("scenes: BenchmarkRendering, RogueAI_Art", o.After("status"));
        Assert.Contains("rendering 120 frames took: 2", o.After("frames 2"));
    }

    [Fact]
    public void QualityLevelControllerFollowsThePauseMenuDropdown()
    {
        var o = Game.Run(Game.Play + "status\npress escape\nseconds 0.2\nchoose QualityDropdown High\nstatus\nchoose QualityDropdown Low\nstatus\n");
        Assert.Contains("quality Low: HighQualityArt off", o.After("status"));
        Assert.Contains("quality High: HighQualityArt on", o.After("status", 2));
        Assert.Contains("quality Low: HighQualityArt off", o.After("status", 3));
    }

    [Fact]
    public void CanvasStackShowsOnlyTheTopCanvas()
    {
        // Pushing a canvas disables the one below it, and popping returns the top canvas, disables
        // it and enables the one now on top.
        var stack = new GameObject("Canvases").AddComponent<CanvasStack>();
        Canvas a = new GameObject("A").AddComponent<Canvas>(), b = new GameObject("B").AddComponent<Canvas>();
        stack.PushStack(a);
        stack.PushStack(b);
        Assert.False(a.enabled);
        Assert.True(b.enabled);
        Assert.Same(b, stack.PopStack());
        Assert.False(b.enabled);
        Assert.True(a.enabled);
    }

    [Fact]
    public void ApplyClampsTheStoredBudgetOfTheChosenLevel()
    {
        // Points LINGO_DATA at a fresh directory before PlayerPrefs is used in this process, as
        // Run does for the child process. It then installs a Benchmarking instance through the
        // private static field and fetches the config object that Apply writes into.
        Environment.SetEnvironmentVariable("LINGO_DATA", Game.NewData());
        const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
        typeof(Benchmarking).GetField("Instance", Static)!.SetValue(null, new GameObject("Benchmarking").AddComponent<Benchmarking>());
        var config = (InferenceConfigOverride)typeof(Benchmarking).GetField("configOverrideBenchmark", Static)!.GetValue(null)!;
        PlayerPrefs.SetFloat("TargetFrameTime", 0.016666668f);
        PlayerPrefs.SetFloat("TargetBudgetTime", 0.003333f);
        PlayerPrefs.SetFloat("TargetFrameTimeLow", 0.033333335f);
        PlayerPrefs.SetFloat("TargetBudgetTimeLow", 0.0085f);
        Benchmarking.Apply(0, new Benchmarking.JsonSettings());
        // With default settings the stored budgets come out clamped: 0.003333 for level 0 becomes
        // 0.0003 with a buffer of 0.3 s, and 0.0085 for level 1 becomes 0.0004 with 0.6 s,
        // compared to 6 decimal places.
        Assert.Equal(0.0003, config.TargetBudgetTime, 6);
        Assert.Equal(0.3f, config.BufferSeconds);
        Benchmarking.Apply(1, new Benchmarking.JsonSettings());
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.Equal(0.0004, config.TargetBudgetTime, 6);
        Assert.Equal(0.6f, config.BufferSeconds);
        Benchmarking.Apply(0, new Benchmarking.JsonSettings { SubtractBudget = 0.001f, BudgetClampMax = 1 });
        // SubtractBudget takes 0.001 off under the raised maximum of 1, so 0.003333 - 0.001 =
        // 0.002333.
        Assert.Equal(0.002333, config.TargetBudgetTime, 6);
    }

    [Theory]
    [InlineData("100", "FPS High: 101 (0.0068), FPS Low: 101 (0.0068), Quality Level: 0", "quality High: HighQualityEffects on", "TargetFrameTimeLow\tf\t0.016666668")]
    [InlineData("40", "FPS High: 40 (0.0083), FPS Low: 40 (0.0083), Quality Level: 1", "quality Low: HighQualityEffects off", "TargetFrameTimeLow\tf\t0.033333335")]
    [InlineData("20", "This computer is below the recommended specification.\nFPS High: 21 , FPS Low: 21", "quality Low: HighQualityEffects off", "QualityIndex\ti\t1\n")]
    public void FrameRateChoosesTheQualityLevel(string fps, string screen, string status, string prefs)
    {
        // The fps command sets the frame rate that the game sees. At 100 it chooses level 0 and
        // stores the low level's frame time as 1/60 s, and at 40 it chooses level 1 with 1/30 s.
        // At 20 it shows the below-spec message and stores no backend.
        var data = Game.NewData();
        var o = Game.Run($"log off\nfps {fps}\nseconds 12\nscreen\nstatus\n", data);
        Assert.Contains(screen, o.After("screen"));
        Assert.Contains(status, o.After("status"));
        Assert.Contains(prefs, Prefs(data));
        Assert.Equal(fps != "20", Prefs(data).Contains("BackendType"));
    }
}
