// The controls and fields that the page's other-version partials (ucThermalSystem.LoadAndChangeEvents.cs and
// ucThermalSystem.HeatingAndHeatPump.cs) use and that no designer in any part declares
// (neither ucThermalSystem.InitializeComponent.cs nor ucThermalSystem.Designer.cs). They are created
// here so that their code runs; they are not laid out on the page.
using System.Windows.Forms;
using QuareTix.Common.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucThermalSystem
    {
        // ucThermalSystem.LoadAndChangeEvents.cs
        private bool inAdjust;
        private bool blockEvent;
        private Panel pnlSpeicher = new Panel();
        private Label lblSteplessPowerOutput = new Label();
        private RadioButton rbtnSteplessPowerOutput = new RadioButton();
        private RadioButton rbtnStepControl = new RadioButton();
        private Label lblSpeicherInfo = new Label();
        private Label lblDiameterGui = new Label();
        private AlsavexNumericEditor numHeatingRodPower = new AlsavexNumericEditor();
        private AlsavexNumericEditor numHeatingEnergy = new AlsavexNumericEditor();
        private Label lblFirstEnergy = new Label();
        private Label lblSecondEnergy = new Label();
        private RadioButton rbtnMonovalent = new RadioButton();
        private RadioButton rbtnBivalent = new RadioButton();

        // ucThermalSystem.HeatingAndHeatPump.cs
        private bool _lock;
        private bool _form_closing;
        private int _dayOfYear;
        private RadioButton rbHLSpecificValue = new RadioButton();
        private RadioButton rbHLEstimateFromBuildingDescription = new RadioButton();
        private RadioButton rbHPSwitchOnly = new RadioButton();
        private Label lblHpCop = new Label();
        private Panel panelChart = new Panel();
    }
}
