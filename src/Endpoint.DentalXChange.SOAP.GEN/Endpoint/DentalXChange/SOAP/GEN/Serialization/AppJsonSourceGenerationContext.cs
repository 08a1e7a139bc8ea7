using System.Text.Json.Serialization;
using Endpoint.DentalXChange.SOAP.GEN.Configuration;

namespace Endpoint.DentalXChange.SOAP.GEN.Serialization;

/// <summary>
/// Source-generated JSON metadata for the settings file.
/// </summary>
[JsonSerializable(typeof(ConfigurationSource))]
internal partial class AppJsonSourceGenerationContext : JsonSerializerContext
{
}
