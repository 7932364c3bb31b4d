using System.Diagnostics;

/// <summary>Runs the start, 001_ProjectLingo/example, on commands as a user types them.</summary>
static class Game
{
    public const string ToMenu = "log off\npress enter\nseconds 2\n";
    public const string ToLevel = ToMenu + "click Start-Button\ntype Name-Field alice\nclick Go-Button\nseconds 3\n";
    public const string Play = ToLevel + "click progress-button\nseconds 1\n";

    public static string NewData() => Directory.CreateTempSubdirectory("lingo").FullName;

    /// <summary>Runs the game from <paramref name="bin"/> (default: the test's own), starting in <paramref name="scene"/> when given.</summary>
    public static string Run(string commands, string data = null, string bin = null, string scene = null)
    {
        bin ??= AppContext.BaseDirectory;
        var start = new ProcessStartInfo("dotnet", scene == null ? [Path.Combine(bin, "ProjectLingo.Example.dll")] : [Path.Combine(bin, "ProjectLingo.Example.dll"), scene])
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            WorkingDirectory = bin,
        };
        start.Environment["LINGO_DATA"] = data ?? NewData();
        using var p = Process.Start(start);
        var output = p.StandardOutput.ReadToEndAsync();
        p.StandardInput.Write(commands);
        p.StandardInput.Close();
        Assert.True(p.WaitForExit(120_000), "the game did not end");
        return output.Result;
    }

    /// <summary>The output of the n-th command (1-based) that starts with the given text.</summary>
    public static string After(this string output, string command, int n = 1)
    {
        int at = -1;
        for (int i = 0; i < n; i++) at = output.IndexOf("> " + command, at + 1);
        Assert.True(at >= 0, "no command " + command);
        int end = output.IndexOf("\n> ", at + 1);
        return end < 0 ? output[at..] : output[at..end];
    }
}
