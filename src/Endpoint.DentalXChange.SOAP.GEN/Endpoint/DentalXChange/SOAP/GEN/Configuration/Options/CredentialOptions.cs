/*
 * Client, user name and key file path for building service credentials; each may be null.
 */
namespace Endpoint.DentalXChange.SOAP.GEN.Configuration.Options;

internal sealed class CredentialOptions
{
	public string? Client { get; set; }

	public string? UserName { get; set; }

	public string? KeyFile { get; set; }
}
