/*
 * Empty response type with no state and only a parameterless constructor.
 */
namespace LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.ASC_270.ReadOnly
{
    public sealed class Response
    {
        public Response()
        {
        }
    }
}
