/*
 * Holds a form's window state and copies it to and from a Form.
 */
using System.Windows.Forms;

namespace BravoMex.PV.Main.MVVM.Interfaces;

public interface IDbViewSettings : IFormProperties
{
    FormWindowState WindowState { get; set; }
    void ApplyPropertiesToForm(Form form);
    void AdoptPropertiesFromForm(Form form);
}
