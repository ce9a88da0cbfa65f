/*
 * Contract for a view exposing a settable view model of type T and an Initialize call.
 */
namespace QuareTix.PV.Contracts
{
    public interface IDbEditView<T>
    {
        T ViewModel { get; set; }
        void Initialize();
    }
}
