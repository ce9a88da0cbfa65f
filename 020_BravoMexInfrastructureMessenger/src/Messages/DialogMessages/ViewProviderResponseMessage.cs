/*
 * Reply from a view provider carrying the view it supplies, read by SendAndGetResponse.
 */
namespace BravoMex.Infrastructure.Messenger.Messages.DialogMessages
{
    public class ViewProviderResponseMessage
    {
        private readonly IView _iView;

        public ViewProviderResponseMessage(IView iView)
        {
            _iView = iView;
        }

        public IView IView => _iView;
    }
}
