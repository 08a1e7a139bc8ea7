/*
 * Runs Program.Main end to end with the console captured. The sample request must yield the
 * desktop XML reply with exit code 0. A missing request file must yield a nonzero code, nothing on
 * stdout and a single error line.
 */
using System.Xml.Linq;
using dorbeTix.Relay.Svc;

namespace BackEnd.Tests;

/// <summary>
/// Shares the collection name with SOAPServiceTests, so xUnit runs them one at a time and neither
/// overwrites the settings file while the other reads it.
/// </summary>
[Collection("settings file")]
public class ProgramTests
{
    /// <summary>
    /// Console writers are process-wide, so both are swapped and then restored in finally even when
    /// Main throws. Without that, later tests would write into these buffers.
    /// </summary>
    private static async Task<(int Code, string Output, string Error)> RunAsync(params string[] args)
    {
        var (output, error) = (new StringWriter(), new StringWriter());
        var (stdout, stderr) = (Console.Out, Console.Error);
        Console.SetOut(output);
        Console.SetError(error);
        try
        {
            return (await Program.Main(args), output.ToString(), error.ToString());
        }
        finally
        {
            Console.SetOut(stdout);
            Console.SetError(stderr);
        }
    }

    [Fact]
    public async Task Main_PrintsTheDesktopReplyForTheSample()
    {
        SOAPServiceTests.WriteSettings("EDIHTML");

        var (code, output, _) = await RunAsync(Sample.Path);

        var root = XElement.Parse(output);
        Assert.Equal(0, code);
        Assert.Equal("Root", root.Name.LocalName);
        Assert.Contains("ST*271*0001", root.Element("X12_271").Value);
        Assert.Contains("<p>Subscriber: DOE JOHN</p>", root.Element("DISPLAY").Value);
    }

    [Fact]
    public async Task Main_MissingRequestFile_PrintsOneErrorLine()
    {
        var (code, output, error) = await RunAsync("missing-270.txt");

        Assert.NotEqual(0, code);
        Assert.Empty(output);
        // TrimEnd drops the trailing newline, so one WriteLine counts as one line.
        Assert.Single(error.TrimEnd().Split('\n'));
    }
}
