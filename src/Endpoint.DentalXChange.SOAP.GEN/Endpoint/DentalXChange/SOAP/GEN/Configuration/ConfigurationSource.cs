/*
 * Root object that Configurator fills from the JSON configuration file.
 */
using Endpoint.DentalXChange.SOAP.GEN.Configuration.Options;

namespace Endpoint.DentalXChange.SOAP.GEN.Configuration;

internal sealed class ConfigurationSource
{
	public WebAPIOptions WebAPI { get; set; } = new WebAPIOptions();
}
