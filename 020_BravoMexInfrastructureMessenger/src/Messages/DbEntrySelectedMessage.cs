// ReSharper disable once CheckNamespace
namespace BravoMex.Infrastructure.Messenger.Messages {
    /// <summary>
    /// Carries the selected entry as a model of any type, set once at construction.
    /// </summary>
    public class DbEntrySelectedMessage<TModel> {
        public DbEntrySelectedMessage(TModel model) { Model = model; }

        public TModel Model { get; }
    }
}
