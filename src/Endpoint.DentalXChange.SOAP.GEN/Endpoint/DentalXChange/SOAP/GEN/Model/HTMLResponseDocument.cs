/*
 * Wraps raw reply text requested in HTML format as an IDocument. AsString and ToString both return
 * Content unchanged.
 */
using LANLADOR.Serialization.Abstractions;

namespace Endpoint.DentalXChange.SOAP.GEN.Model
{
	public class HTMLResponseDocument : IDocument
	{
		internal HTMLResponseDocument() { }

		public string Content { get; internal set; }

		public string AsString()
		{
			return Content;
		}

		public override string ToString()
		{
			return Content;
		}
	}
}
