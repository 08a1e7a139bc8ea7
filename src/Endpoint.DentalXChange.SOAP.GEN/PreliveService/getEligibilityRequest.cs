using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PreliveService
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
	[MessageContractAttribute(WrapperName = "getEligibility", WrapperNamespace = "dxci.dws", IsWrapped = true)]
	public partial class getEligibilityRequest
	{
		[MessageBodyMemberAttribute(Namespace = "dxci.dws", Order = 0)]
		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
		public Credentials credentials;

		[MessageBodyMemberAttribute(Namespace = "dxci.dws", Order = 1)]
		[XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
		public dwsEligRequest request;
	}
}
