using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;

namespace PreliveService
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
	[ServiceContractAttribute(Namespace = "dxci.dws", ConfigurationName = "PreliveService.Dws")]
	public interface Dws
	{
		[OperationContractAttribute(Action = "dxci.dws/Dws/getPayerListRequest", ReplyAction = "dxci.dws/Dws/getPayerListResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<getPayerListResponse> getPayerListAsync(getPayerListRequest request);

		[OperationContractAttribute(Action = "dxci.dws/Dws/updateTerminalRequest", ReplyAction = "dxci.dws/Dws/updateTerminalResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<updateTerminalResponse> updateTerminalAsync(updateTerminalRequest request);

		[OperationContractAttribute(Action = "dxci.dws/Dws/validateClaimRequest", ReplyAction = "dxci.dws/Dws/validateClaimResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<validateClaimResponse> validateClaimAsync(validateClaimRequest request);

		[OperationContractAttribute(Action = "dxci.dws/Dws/submitClaimRequest", ReplyAction = "dxci.dws/Dws/submitClaimResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<submitClaimResponse> submitClaimAsync(submitClaimRequest request);

		[OperationContractAttribute(Action = "dxci.dws/Dws/getEligibilityRequest", ReplyAction = "dxci.dws/Dws/getEligibilityResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<getEligibilityResponse> getEligibilityAsync(getEligibilityRequest request);

		[OperationContractAttribute(Action = "dxci.dws/Dws/getClaimStatusRequest", ReplyAction = "dxci.dws/Dws/getClaimStatusResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<getClaimStatusResponse> getClaimStatusAsync(getClaimStatusRequest request);

		[OperationContractAttribute(Action = "dxci.dws/Dws/lookupEligibilityRequest", ReplyAction = "dxci.dws/Dws/lookupEligibilityResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<lookupEligibilityResponse> lookupEligibilityAsync(lookupEligibilityRequest request);

		[OperationContractAttribute(Action = "dxci.dws/Dws/getUnProcessedEraRequest", ReplyAction = "dxci.dws/Dws/getUnProcessedEraResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<getUnProcessedEraResponse> getUnProcessedEraAsync(getUnProcessedEraRequest request);

		[OperationContractAttribute(Action = "dxci.dws/Dws/getClaimPaymentListRequest", ReplyAction = "dxci.dws/Dws/getClaimPaymentListResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<getClaimPaymentListResponse> getClaimPaymentListAsync(getClaimPaymentListRequest request);

		[OperationContractAttribute(Action = "dxci.dws/Dws/lookupFamilyEligibilityRequest", ReplyAction = "dxci.dws/Dws/lookupFamilyEligibilityResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<lookupFamilyEligibilityResponse> lookupFamilyEligibilityAsync(lookupFamilyEligibilityRequest request);

		[OperationContractAttribute(Action = "dxci.dws/Dws/lookupTerminalClaimStatusRequest", ReplyAction = "dxci.dws/Dws/lookupTerminalClaimStatusResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<lookupTerminalClaimStatusResponse> lookupTerminalClaimStatusAsync(lookupTerminalClaimStatusRequest request);

		[OperationContractAttribute(Action = "dxci.dws/Dws/lookupTerminalEligibilityRequest", ReplyAction = "dxci.dws/Dws/lookupTerminalEligibilityResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<lookupTerminalEligibilityResponse> lookupTerminalEligibilityAsync(lookupTerminalEligibilityRequest request);

		[OperationContractAttribute(Action = "dxci.dws/Dws/getPayerListServiceRequest", ReplyAction = "dxci.dws/Dws/getPayerListServiceResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<getPayerListServiceResponse> getPayerListServiceAsync(getPayerListServiceRequest request);

		[OperationContractAttribute(Action = "dxci.dws/Dws/lookupClaimStatusRequest", ReplyAction = "dxci.dws/Dws/lookupClaimStatusResponse")]
		[XmlSerializerFormatAttribute(SupportFaults = true)]
		[ServiceKnownTypeAttribute(typeof(Response))]
		[ServiceKnownTypeAttribute(typeof(dwsRequest))]
		Task<lookupClaimStatusResponse> lookupClaimStatusAsync(lookupClaimStatusRequest request);
	}
}
