/*
 * A single call that enables or disables the host view's OK button.
 */
namespace QuareTix.PV.Main.ErrorHandling
{
    public interface IHostView
    {
        void SetButtonOk(bool IsEnabled);
    }
}
