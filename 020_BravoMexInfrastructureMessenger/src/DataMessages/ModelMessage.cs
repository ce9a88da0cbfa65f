/*
 * Carries one model instance of any type, fixed at construction, as message content.
 */
namespace BravoMex.Infrastructure.Messenger.DataMessages
{
    public class ModelMessage<TModel>
    {
        public ModelMessage(TModel model) { Model = model; }

        public TModel Model { get; }
    }
}
