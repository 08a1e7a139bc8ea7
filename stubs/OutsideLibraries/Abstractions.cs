// Stand-in for the outside LANLADOR and ADL abstraction libraries, which no registry serves: only the
// members that this project calls.
namespace LANLADOR.Serialization.Abstractions
{
    public interface IDocument
    {
        string AsString();
    }
}

namespace LANLADOR.Formatting.Abstractions.Generic
{
    public interface IValueFormatter<T>
    {
        T Format(T value);

        Task<T> FormatAsync(T value, CancellationToken cancellationToken = default);
    }
}

namespace LANLADOR.Plugin.Abstractions
{
    /// <summary>
    /// Marks a class that a host program loads as a plug-in.
    /// </summary>
    public interface IPlugin
    {
    }
}

namespace ADL.ClaimLifecycle.Abstractions.Eligibility
{
    using LANLADOR.Serialization.Abstractions;

    public interface IEligibilityService
    {
        Task<IDocument> LookupAsync(IDocument document, CancellationToken cancellationToken = default);
    }
}
