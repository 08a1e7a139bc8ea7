using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace PreliveService
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
	[XmlTypeAttribute(Namespace = "dxci.common")]
	public enum gender
	{
		MALE,

		FEMALE,

		UNKNOWN,
	}
}
