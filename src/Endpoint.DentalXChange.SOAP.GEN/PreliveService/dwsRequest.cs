using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PreliveService
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
	[XmlTypeAttribute(Namespace = "dxci.dws")]
	public partial class dwsRequest
	{
		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public Format outputFormat { get; set; }

		[XmlIgnoreAttribute()]
		public bool outputFormatSpecified { get; set; }
	}
}
