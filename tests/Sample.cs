/*
 * Supplies the sample 270 in three forms: as file text, as a parsed EDIDocument, and as the exact
 * text LookupRequestFormatter must produce from it.
 */
using LANLADOR.Serialization.EDI.Parsers;

namespace BackEnd.Tests;

/// <summary>
/// The desktop's sample 270 request that the relay ships, and what LookupRequestFormatter makes of it.
/// </summary>
internal static class Sample
{
    /// <summary>
    /// A single line with no separators between segments. SE*14 matches the 14 segments from ST
    /// through SE that remain after formatting.
    /// </summary>
    public const string Formatted =
        "ISA*00*          *00*          *ZZ*DORBETIX:12345  *ZZ*DXC            *261214*1200*^*00501*000000001*0*P*:~" +
        "GS*HS*DORBETIX:12345 *DXC*20261214*1200*1*X*005010X279A1~ST*270*0001*005010X279A1~BHT*0022*13*10001234*20261214*1200~" +
        "HL*1**20*1~NM1*PR*2*ACME DENTAL PLAN*****PI*12345~HL*2*1*21*1~NM1*1P*1*SMITH*JANE****XX*1234567893~REF*SY*123456789~" +
        "HL*3*2*22*0~NM1*IL*1*DOE*JOHN****MI*987654321~REF*6P*0000~DMG*D8*19850314*M~DTP*291*D8*20261214~EQ*35~SE*14*0001~" +
        "GE*1*1~IEA*1*000000001~";

    public static string Path { get; } = System.IO.Path.Combine(AppContext.BaseDirectory, "eligibility-270.txt");

    /// <summary>
    /// Reads the file on every access, so each test can Replace parts of a fresh copy without
    /// affecting the others.
    /// </summary>
    public static string Text => File.ReadAllText(Path);

    /// <summary>
    /// Every parse goes through the shared EDISerializer.Default instance.
    /// </summary>
    public static EDIDocument Parse(string text) => EDISerializer.Default.Deserialize<EDIDocument>(text);
}
