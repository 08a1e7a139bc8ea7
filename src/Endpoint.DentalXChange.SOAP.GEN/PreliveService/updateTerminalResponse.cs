using System.CodeDom.Compiler;
using System.ServiceModel;

namespace PreliveService
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
	[MessageContractAttribute(WrapperName = "updateTerminalResponse", WrapperNamespace = "dxci.dws", IsWrapped = true)]
	public partial class updateTerminalResponse
	{
	}
}
