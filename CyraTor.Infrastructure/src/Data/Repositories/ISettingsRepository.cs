using CyraTor.Protocol.Application;
using Google.ProtocolBuffers;

namespace CyraTor.Data.Repositories
{
    /// <summary>
    /// Keeps one record per settings message type, keyed by the type's name; GetSettings returns
    /// null when nothing was saved.
    /// </summary>
    public interface ISettingsRepository
    {
        TMessage GetSettings<TMessage, TBuilder>()
            where TMessage : GeneratedMessage<TMessage, TBuilder>
            where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new();

        void SaveSettings<TMessage, TBuilder>(TMessage settings)
            where TMessage : GeneratedMessage<TMessage, TBuilder>
            where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new();

        void SaveSettings(IMessage settings);

        void DeleteSettings<TMessage, TBuilder>()
            where TMessage : GeneratedMessage<TMessage, TBuilder>
            where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new();

        void Clear();
    }
}
