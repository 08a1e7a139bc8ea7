using System.Text.Json.Serialization;
using Endpoint.DentalXChange.SOAP.GEN.Configuration;

namespace Endpoint.DentalXChange.SOAPWSDL.Serialization;

/// <summary>
/// Source-generated JSON metadata for the settings file.
/// </summary>
[JsonSerializable(typeof(ConfigurationSource))]
internal partial class AppJsonSourceGenerationContext : JsonSerializerContext
{
}
