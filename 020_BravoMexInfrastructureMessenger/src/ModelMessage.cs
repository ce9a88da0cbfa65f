/*
 * Generic message carrying one model of type TModel, stored as given.
 */
namespace BravoMex.Infrastructure.Messenger
{
    public class ModelMessage<TModel>
    {
        private readonly TModel _model;

        public TModel Model => _model;

        public ModelMessage(TModel model)
        {
            _model = model;
        }
    }
}
