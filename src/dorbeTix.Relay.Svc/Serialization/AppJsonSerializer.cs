/*
 * Provides one shared, lazily created JSON file serializer built on System.Text.Json. If the base
 * constructor leaves Configuration null, a default SystemTextJsonSerializerConfiguration is
 * assigned.
 */
using LANLADOR.FileSerialization.Json.Microsoft;
using LANLADOR.Serialization.Json.Microsoft;

namespace dorbeTix.Relay.Svc.Serialization
{
    internal sealed class AppJsonSerializer : ASystemTextJsonFileSerializer
    {
        #region Fields

        private static AppJsonSerializer s_self;

        #endregion Fields

        #region Properties

        public static AppJsonSerializer Default => s_self ?? (s_self = new AppJsonSerializer());

        #endregion Properties

        #region Constructors

        public AppJsonSerializer()
            : base()
        {
            Configuration ??= new SystemTextJsonSerializerConfiguration();
        }

        #endregion Constructors
    }
}
