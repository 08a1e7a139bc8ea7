using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PreliveService
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
	[XmlTypeAttribute(Namespace = "dxci.common")]
	public partial class Credentials
	{
		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public string Client { get; set; }

		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string Password { get; set; }

		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public string SecurityToken { get; set; }

		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public string ServiceID { get; set; }

		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 4)]
		public string Username { get; set; }

		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 5)]
		public string version { get; set; }
	}
}
