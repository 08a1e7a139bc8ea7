using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PreliveService
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
	[XmlTypeAttribute(Namespace = "dxci.common")]
	public partial class Status
	{
		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public int code { get; set; }

		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string description { get; set; }
	}
}
