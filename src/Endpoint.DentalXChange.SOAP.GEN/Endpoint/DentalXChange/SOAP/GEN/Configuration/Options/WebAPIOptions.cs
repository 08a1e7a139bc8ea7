/*
 * Shared credential and response-format defaults, plus eligibility settings; both object
 * properties start as new instances.
 */
namespace Endpoint.DentalXChange.SOAP.GEN.Configuration.Options;

internal sealed class WebAPIOptions
{
	public CredentialOptions DefaultCredential { get; set; } = new CredentialOptions();

	public MessageFormat? DefaultResponseFormat { get; set; }

	public EligibilityOptions Eligibility { get; set; } = new EligibilityOptions();
}
