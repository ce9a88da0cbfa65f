/*
 * Message announcing a changed status mode, carrying the affected model as given.
 */
namespace BravoMex.Infrastructure.Messenger.Messages
{
    public class DbStatusModeHasChangedMessage<TModel>
    {
        private readonly TModel _model;

        public DbStatusModeHasChangedMessage(TModel model)
        {
            _model = model;
        }

        public TModel Model => _model;
    }
}
