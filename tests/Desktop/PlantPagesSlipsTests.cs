using System;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Models;
using QuareTix.PV.Main.Cable;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>Plain slips of the desktop program's (018) plant pages, seen through the pages.</summary>
    [Collection("Project")]
    public class PlantPagesSlipsTests
    {
        /// <summary>
        /// A protective device added to the string cable's table on the cables page (018's
        /// ucCable) is stored with one device per string and inverter use, as the DC and AC tables
        /// store theirs (the count was set after the devices had been stored, so the model kept 1).
        /// </summary>
        [Fact]
        public void StringCableDeviceIsStoredWithOneDevicePerString()
        {
            var context = System.Threading.SynchronizationContext.Current;
            try
            {
                Project.ProjectFileTests.NewProject();
                if (FormMain.Presenter == null) new FormMain();
                using (var host = new Form())
                using (var page = new ucCable("Cables") { Dock = DockStyle.Fill })
                {
                    host.Show();
                    host.Controls.Add(page);
                    try { page.LoadPage(); }
                    catch (FormatException) { } // under Mono the plant check at its end reads a separator by a hidden string
                    var controller = Field<CableController>(page, "cableController");
                    controller.SelectedInverter.Data.Quantity = 3; // three of the inverter
                    var presenter = Field<SecurityDevicePresenter>(Field<ucCableString>(page, "String"), "securityDevicePresenter");
                    int perString = controller.GetAmountStrings(controller.SelectedMPPTrackerConfiguration)
                                    * controller.GetInverterFrequencyOfUse(controller.SelectedCablesPerInverterModel);

                    // the table reports its changes 650 ms after the last one, here on a worker thread
                    // (the page's handler then ends in the plant check, which stops under Mono)
                    var stored = controller.SelectedCablesPerMppTrackerModel.Data;
                    System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                    presenter.AddElement(new SecurityDevice(PlanElementType.Fuse));

                    Assert.True(System.Threading.SpinWait.SpinUntil(() => stored.SecurityDevices_String.Count == 1, 5000));
                    Assert.Equal(perString, stored.SecurityDevices_String[0].countDevice);
                }
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
