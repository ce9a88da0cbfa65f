using System.Windows.Forms;
using System.Xml.Linq;

namespace BravoMex.PV.Main.MVVM.Interfaces
{
    /// <summary>
    /// Contains View/Form properties that should be stored for later re-opening.
    /// </summary>
    public  interface IViewSettings : IFormProperties
    {
        FormWindowState WindowState { get; set; }

        void ApplyPropertiesToForm(Form form);

        void AdoptPropertiesFromForm(Form form);

        XElement Save(string name);

        void Load(XElement xElement);
    }
}
