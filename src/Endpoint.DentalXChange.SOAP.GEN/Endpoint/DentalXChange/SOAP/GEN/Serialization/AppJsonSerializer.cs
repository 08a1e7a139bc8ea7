/*
 * Lazily creates one shared JSON file serializer whose TypeInfoResolver is
 * AppJsonSourceGenerationContext.Default. Configurator uses it to read the configuration file.
 */
using System.Text.Json.Serialization.Metadata;
using LANLADOR.FileSerialization.Json.Microsoft;
using LANLADOR.Serialization.Json.Microsoft;

namespace Endpoint.DentalXChange.SOAP.GEN.Serialization;

internal sealed class AppJsonSerializer : ASystemTextJsonFileSerializer
{
	private static AppJsonSerializer? s_self;

	public static AppJsonSerializer Default => s_self ??= new AppJsonSerializer();

	public AppJsonSerializer()
	{
		// Keeps any Configuration the base already set, creates one only if it is null, then
		// replaces its resolver.
		Configuration ??= new SystemTextJsonSerializerConfiguration();
		Configuration.TypeInfoResolver = AppJsonSourceGenerationContext.Default;
	}
}
