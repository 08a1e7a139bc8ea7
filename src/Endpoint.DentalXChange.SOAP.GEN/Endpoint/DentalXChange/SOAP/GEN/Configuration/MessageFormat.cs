/*
 * Response formats that configuration can choose, serialized to JSON by member name.
 */
using System.Text.Json.Serialization;

namespace Endpoint.DentalXChange.SOAP.GEN.Configuration;

[JsonConverter(typeof(JsonStringEnumConverter<MessageFormat>))]
internal enum MessageFormat
{
	Default,
	EDI,
	XML,
	HTML,
	EDIHTML
}
