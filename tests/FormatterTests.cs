/*
 * Checks the two desktop formatters in both their sync and async forms. LookupRequestFormatter
 * must clean a parsed EDI 270 request into exactly Sample.Formatted and refuse any other document.
 * LookupResponseFormatter must gather the EDI and HTML replies under a single root with the names
 * the desktop reads.
 */
using System.Xml;
using System.Xml.Linq;
using dorbeTix.Relay.Svc.Formatters;
using dorbeTix.Relay.Svc.Formatters.dorbeTix.Eligibility.DXC;

namespace BackEnd.Tests;

public class LookupRequestFormatterTests
{
    [Fact]
    public async Task Format_CleansTheDesktopRequest()
    {
        var formatter = new LookupRequestFormatter();

        // Each call gets freshly parsed input, and the sync and async results must give the same
        // text.
        Assert.Equal(Sample.Formatted, formatter.Format(Sample.Parse(Sample.Text)).AsString());
        Assert.Equal(Sample.Formatted, (await formatter.FormatAsync(Sample.Parse(Sample.Text))).AsString());
    }

    [Fact]
    public void Format_RemovesAdjacentREFSYAndKeepsTheOneAfterNM11P()
    {
        // A second REF*SY is added right after the one that is removed, and SE01, the segment
        // count, goes from 15 to 16 to match. The output must still equal Sample.Formatted, so
        // both are dropped while the REF*SY after NM1*1P stays.
        var text = Sample.Text.Replace("REF*SY*111223333~", "REF*SY*111223333~\nREF*SY*222334444~").Replace("SE*15*", "SE*16*");

        Assert.Equal(Sample.Formatted, new LookupRequestFormatter().Format(Sample.Parse(text)).AsString());
    }

    [Fact]
    public async Task Format_RejectsADocumentThatIsNotEDI()
    {
        // Typed as IDocumentFormatter so the rejection is checked through the interface. The XML
        // text is a TextDocument, not an EDI one.
        IDocumentFormatter formatter = new LookupRequestFormatter();
        var document = new TextDocument("<EdiResponse/>");

        Assert.Throws<InvalidOperationException>(() => formatter.Format(document));
        await Assert.ThrowsAsync<InvalidOperationException>(() => formatter.FormatAsync(document));
    }
}

public class LookupResponseFormatterTests
{
    [Fact]
    public async Task Format_RenamesTheRepliesForTheDesktop()
    {
        // Two sibling elements with no common root. The HTML is entity-escaped inside
        // HtmlResponse.
        var reply = new TextDocument("<EdiResponse>ISA*00~</EdiResponse><HtmlResponse>&lt;b&gt;ok&lt;/b&gt;</HtmlResponse>");
        var formatter = new LookupResponseFormatter();

        foreach (var document in new[] { formatter.Format(reply), await formatter.FormatAsync(reply) })
        {
            var root = XElement.Parse(document.AsString());
            Assert.Equal("Root", root.Name.LocalName);
            // Order matters: X12_271 holds EdiResponse's text and DISPLAY holds HtmlResponse's.
            Assert.Equal(["X12_271", "DISPLAY"], root.Elements().Select(x => x.Name.LocalName));
            Assert.Equal("ISA*00~", root.Element("X12_271").Value);
            // Value decodes the escaped text, so the HTML comes back as markup.
            Assert.Equal("<b>ok</b>", root.Element("DISPLAY").Value);
        }
    }

    [Fact]
    public void Format_RejectsAReplyThatIsNotXml()
    {
        // The unclosed <b> makes the reply malformed, and the XmlException surfaces from Format.
        Assert.Throws<XmlException>(() => new LookupResponseFormatter().Format(new TextDocument("<HtmlResponse><b>ok</HtmlResponse>")));
    }
}
