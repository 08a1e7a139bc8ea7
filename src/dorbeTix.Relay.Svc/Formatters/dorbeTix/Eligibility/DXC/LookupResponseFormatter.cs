/*
 * Wraps the response text in a Root element, parses it as XML and converts it to the library's XML
 * document. It then renames the first EdiResponse child of Root to X12_271 and the first
 * HtmlResponse child to DISPLAY. FormatAsync takes the same steps, but it checks cancellation
 * first and passes the token to serialization.
 */
using LANLADOR.Formatting.Abstractions;
using LANLADOR.Serialization.Abstractions;
using LANLADOR.Serialization.EDI.Abstractions;
using LANLADOR.Serialization.XML.Abstractions;
using LANLADOR.Serialization.XML.Microsoft;

using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace dorbeTix.Relay.Svc.Formatters.dorbeTix.Eligibility.DXC
{
    internal sealed class LookupResponseFormatter : IDocumentFormatter
    {
        #region Methods

        public IDocument Format(IDocument value)
        {
            // The Root wrapper lets text with several top-level elements, such as EdiResponse and
            // HtmlResponse side by side, parse as one XML document; text that is still not
            // well-formed makes XDocument.Parse throw.
            var content = $"<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                          $"<Root>{value.AsString()}</Root>";

            var document = XDocumentToXmlDocumentSerializer.Default.Serialize(XDocument.Parse(content));

            // Only direct children of Root are searched, case-insensitively. A missing element is
            // skipped, and a second element with the same name keeps its name.
            var ediResponseElement = document.GetRoot().GetElements().FirstOrDefault(x => x.GetName().Equals("EdiResponse", StringComparison.OrdinalIgnoreCase));
            ediResponseElement?.SetName("X12_271");

            var htmlResponseElement = document.GetRoot().GetElements().FirstOrDefault(x => x.GetName().Equals("HtmlResponse", StringComparison.OrdinalIgnoreCase));
            htmlResponseElement?.SetName("DISPLAY");

            return document;
        }

        public async Task<IDocument> FormatAsync(IDocument value, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var content = $"<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                          $"<Root>{value.AsString()}</Root>";

            var document = await XDocumentToXmlDocumentSerializer.Default.SerializeAsync(XDocument.Parse(content), cancellationToken);

            var ediResponseElement = document.GetRoot().GetElements().FirstOrDefault(x => x.GetName().Equals("EdiResponse", StringComparison.OrdinalIgnoreCase));
            ediResponseElement?.SetName("X12_271");
            
            var htmlResponseElement = document.GetRoot().GetElements().FirstOrDefault(x => x.GetName().Equals("HtmlResponse", StringComparison.OrdinalIgnoreCase));
            htmlResponseElement?.SetName("DISPLAY");

            return document;
        }

        public string GetName()
        {
            return "DORBETIX_DESKTOP_ELIGIBILITY_DXC_EDIHTML_OUTPUT";
        }

        #endregion Methods
    }
}
