/*
 * Contract for whole-document formatters: an IValueFormatter over IDocument that also exposes a
 * fixed identifying name through GetName.
 */
using LANLADOR.Formatting.Abstractions;
using LANLADOR.Formatting.Abstractions.Generic;
using LANLADOR.Serialization.Abstractions;

namespace dorbeTix.Relay.Svc.Formatters
{
    internal interface IDocumentFormatter : IValueFormatter<IDocument>
    {
        #region Methods

        string GetName();

        #endregion Methods
    }
}
