// Stand-in for the outside LANLADOR JSON serialization libraries, which no registry serves: reads a
// JSON file with System.Text.Json.
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using LANLADOR.Serialization.Json.Microsoft;

namespace LANLADOR.Serialization.Json.Microsoft
{
    public class SystemTextJsonSerializerConfiguration
    {
        /// <summary>
        /// Null means reflection-based metadata.
        /// </summary>
        public IJsonTypeInfoResolver TypeInfoResolver { get; set; }
    }
}

namespace LANLADOR.FileSerialization.Json.Microsoft
{
    public abstract class ASystemTextJsonFileSerializer
    {
        public SystemTextJsonSerializerConfiguration Configuration { get; set; }

        public T DeserializeFromFile<T>(string path)
        {
            var options = new JsonSerializerOptions { TypeInfoResolver = Configuration?.TypeInfoResolver };

            return JsonSerializer.Deserialize<T>(File.ReadAllText(path), options);
        }
    }
}
