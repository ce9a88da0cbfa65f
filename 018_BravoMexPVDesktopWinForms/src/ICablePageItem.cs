/*
 * Defines a parameterless double-returning delegate and an interface taking a sender object.
 */
using BravoMex.PV.Models;
using System.Windows;

namespace BravoMex.PV.Desktop.WinForms
{
    public delegate double IdealerQuerschnitt();

    public interface ICablePageItem
    {
        void RedirectUserInput(object sender);
    }
}
