/*
 * Calls SOAPService.LookupAsync with the formatted sample after rewriting the settings JSON for
 * each case. The checks cover which document type each response format yields, which credential
 * wins, and which exception each bad setting or input raises. ProgramTests also calls
 * WriteSettings, so both classes share one collection.
 */
using dorbeTix.Relay.Svc.Formatters;
using dorbeTix.Relay.Svc.Formatters.dorbeTix.Eligibility.DXC;
using Endpoint.DentalXChange.SOAP.GEN;
using Endpoint.DentalXChange.SOAP.GEN.Model;
using LANLADOR.Serialization.Abstractions;
using LANLADOR.Serialization.EDI.Abstractions;

namespace BackEnd.Tests;

/// <summary>
/// Runs the plug-in as a host does, against the DentalXChange stand-in that the README's test command
/// starts (DXC_ADDRESS, DXC_KEY_FILE). Each test rewrites the plug-in's settings file.
/// </summary>
[Collection("settings file")]
public class SOAPServiceTests
{
    /// <summary>
    /// Credential JSON used by default. %DXC_KEY_FILE% is written into the settings unexpanded.
    /// </summary>
    private const string StandInCredential = """{"Client":"DORBETIX","UserName":"frontdesk","KeyFile":"%DXC_KEY_FILE%"}""";

    /// <summary>
    /// format becomes DefaultResponseFormat. Both credentials are spliced in as raw JSON, so the
    /// default "null" makes Eligibility.Credential a JSON null. The file is written into
    /// AppContext.BaseDirectory.
    /// </summary>
    internal static void WriteSettings(string format, string defaultCredential = StandInCredential, string eligibilityCredential = "null")
    {
        var address = Environment.GetEnvironmentVariable("DXC_ADDRESS");
        // In the $$$ raw string, one or two braces are JSON text and three mark an interpolation.
        // The three closing braces for Eligibility, WebAPI and the root object are appended
        // outside the literal because they would run into the last interpolation's closing braces.
        File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Endpoint.DentalXChange.SOAP.GEN.json"),
            $$$"""{"WebAPI":{"DefaultCredential":{{{defaultCredential}}},"DefaultResponseFormat":"{{{format}}}","Eligibility":{"Address":"{{{address}}}","Credential":{{{eligibilityCredential}}}""" + "}}}");
    }

    /// <summary>
    /// Sends the cleaned 270 that LookupRequestFormatterTests expects.
    /// </summary>
    private static Task<IDocument> LookupSampleAsync() =>
        new SOAPService().LookupAsync(new LookupRequestFormatter().Format(Sample.Parse(Sample.Text)));

    [Fact]
    public async Task LookupAsync_EDI_ParsesThe271()
    {
        WriteSettings("EDI");

        var reply = Assert.IsAssignableFrom<IEDIDocument>(await LookupSampleAsync());
        // The reply is identified as a 271 by the first value of its ST segment.
        Assert.Equal("271", reply.GetSegments().First(x => x.GetId() == "ST").GetElements()[0].GetNodes()[0].GetValue());
    }

    /// <summary>
    /// Each text format must come back as its own document type with recognisable content. For
    /// EDIHTML, the HTML part is entity-escaped inside HtmlResponse.
    /// </summary>
    [Theory]
    [InlineData("XML", typeof(XMLResponseDocument), "<Subscriber><Name><Last>DOE</Last><First>JOHN</First></Name>")]
    [InlineData("HTML", typeof(HTMLResponseDocument), "<p>Subscriber: DOE JOHN</p>")]
    [InlineData("EDIHTML", typeof(EDIHTMLResponseDocument), "</EdiResponse><HtmlResponse>&lt;html&gt;")]
    public async Task LookupAsync_TextFormat_WrapsTheReplyInItsDocument(string format, Type documentType, string content)
    {
        WriteSettings(format);

        var reply = await LookupSampleAsync();
        Assert.IsType(documentType, reply);
        Assert.Contains(content, reply.AsString());
    }

    [Fact]
    public async Task LookupAsync_EligibilityCredential_ReplacesTheDefaultOne()
    {
        // The default credential is blanked, so a successful reply shows the Eligibility
        // credential was used in its place.
        WriteSettings("HTML", defaultCredential: """{"Client":"","UserName":"","KeyFile":""}""", eligibilityCredential: StandInCredential);

        Assert.IsType<HTMLResponseDocument>(await LookupSampleAsync());
    }

    [Fact]
    public async Task LookupAsync_WrongCredentials_ThrowWithTheServiceDescription()
    {
        WriteSettings("EDI", StandInCredential.Replace("frontdesk", "someone"));

        // Only the user name differs from the working credential. The refusal arrives as an
        // InvalidOperationException whose message starts with the service's text.
        var error = await Assert.ThrowsAsync<InvalidOperationException>(LookupSampleAsync);
        Assert.StartsWith("Authentication failed", error.Message);
    }

    [Fact]
    public async Task LookupAsync_MissingKeyFile_Throws()
    {
        // A relative key file path that does not exist.
        WriteSettings("EDI", StandInCredential.Replace("%DXC_KEY_FILE%", "missing.key"));

        await Assert.ThrowsAsync<FileNotFoundException>(LookupSampleAsync);
    }

    [Fact]
    public async Task LookupAsync_EmptyClient_Throws()
    {
        WriteSettings("EDI", StandInCredential.Replace("DORBETIX", ""));

        await Assert.ThrowsAsync<NullReferenceException>(LookupSampleAsync);
    }

    [Fact]
    public async Task LookupAsync_DocumentThatIsNotEDI_IsNotImplemented()
    {
        WriteSettings("EDI");

        // Raw text wrapped as a TextDocument rather than a parsed EDI document.
        await Assert.ThrowsAsync<NotImplementedException>(() => new SOAPService().LookupAsync(new TextDocument(Sample.Text)));
    }
}
