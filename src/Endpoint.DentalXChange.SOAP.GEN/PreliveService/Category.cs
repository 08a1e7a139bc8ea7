using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace PreliveService
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
	[XmlTypeAttribute(Namespace = "dxci.dws")]
	public enum Category
	{
		DIAGNOSTIC_DENTAL,

		PERIODONTICS,

		RESTORATIVE,

		ENDODONTICS,

		MAXILLOFACIAL_PROSTHETICS,

		ADJUNCTIVE_DENTAL_SERVICES,

		HEALTH_BENEFIT_PLAN_COVERAGE,

		PLAN_WAITING_PERIOD,

		DENTAL_CARE,

		DENTAL_CROWNS,

		DENTAL_ACCIDENT,

		ORTHODONTICS,

		PROSTHODONTICS,

		ORAL_SURGERY,

		ROUTINE_PREVENTIVE_DENTAL,

		GENERAL_BENEFITS,
	}
}
