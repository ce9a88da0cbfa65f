namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    using System;

    public partial class PresentationPresenter : IDisposable
    {
    }
}
