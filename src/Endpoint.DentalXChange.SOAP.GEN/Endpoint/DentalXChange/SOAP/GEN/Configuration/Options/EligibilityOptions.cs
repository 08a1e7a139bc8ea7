/*
 * Eligibility address, credential and response format; when null, each falls back to web API
 * defaults or built-in values.
 */
namespace Endpoint.DentalXChange.SOAP.GEN.Configuration.Options;

internal sealed class EligibilityOptions
{
	public string? Address { get; set; }

	public CredentialOptions? Credential { get; set; }

	public MessageFormat? ResponseFormat { get; set; }
}
